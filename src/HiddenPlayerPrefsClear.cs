/*
 * Draws a 30x30 unlabeled button near the top-left each GUI pass; clicking it deletes every saved
 * PlayerPrefs key.
 */
using UnityEngine;
public class HiddenPlayerPrefsClear : MonoBehaviour
{
    [SerializeField] private bool show = true;
    private void Start ()
    {
    }
    private void OnGUI()
    {
        var rect = new Rect(0, 35, 30, 30);
        if (show)
        {
            if (GUI.Button(rect, string.Empty))
            {
                PlayerPrefs.DeleteAll();
            }
        }
        else
        {
            // A default GUIStyle draws no background, so the button stays clickable but unseen.
            if (GUI.Button(rect, string.Empty, new GUIStyle()))
            {
                PlayerPrefs.DeleteAll();
            }
        }
    }
}

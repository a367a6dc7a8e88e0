/*
 * Draws the current screen width and height in the top-left corner.
 */
using UnityEngine;

public class PrintResolution : MonoBehaviour
{
    void OnGUI()
    {
        GUI.skin.label.fontSize = 12;
        string str = "Screen.width:" + Screen.width + "\nScreen.height:" + Screen.height;
        GUI.Label(new Rect(0, 0, 500, 100), str);
    }
}

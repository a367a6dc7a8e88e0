/*
 * Clicking this object's collider stores its gender flag and the next scene name, then loads the
 * online/offline selection scene.
 */
using UnityEngine;

namespace CP_PA_W
{
    public class CP_PA_W_SelectedByMouse : MonoBehaviour
    {
        public bool isMale;

        string sceneToLoad = "scene_4";

        void OnMouseDown()
        {
            PhotonForAndroid.GlobalLevelVars.GenreIsMale = isMale;
            SelectOnlineOrOfflineMode.sceneToLoadNext = sceneToLoad;
            SceneLoader.LoadScene("SelectOnlineOrOfflineMode");
        }
    }
}

/*
 * Draws a mode-choice screen on each GUI pass. Two stacked buttons centered on screen set
 * GlobalGameVars.IsOnlineMode and load sceneToLoadNext, and a bottom-left back button loads
 * sceneToLoadPrev. sceneToLoadNext is static and starts empty, so it has to be set before this
 * screen is used.
 */
using UnityEngine;
using NS_AUTHORIZATION.API;

public class SelectOnlineOrOfflineMode : MonoBehaviour {
	[SerializeField]private string sceneToLoadPrev = string.Empty;
	public static string sceneToLoadNext = string.Empty;

	void OnGUI () {
		MySkinBlack.I ().ApplySkin ();
		int countButtons = 2;
		int buttonsWidth = ScreenPersentage.PersentToPX (85f);
		int buttonsHeight = ScreenPersentage.PersentToPX (25f);
		int buttonsOffsetHeight = ScreenPersentage.PersentToPX (3f);
		// Centers the stack by taking half the total of button heights and gaps away from
		// mid-screen; with a screen height of 1000, buttons of 250 and a gap of 30, this gives 500
		// - (250 + 15) = 235.
		int buttonOffsetY = Screen.height/2 - (buttonsHeight*countButtons/2 + buttonsOffsetHeight*(countButtons-1)/2);

		Rect rect = new Rect (Screen.width/2 - buttonsWidth/2, buttonOffsetY, buttonsWidth, buttonsHeight);
		if (GUI.Button (rect, "Одиночная игра")) {
			GlobalGameVars.IsOnlineMode = false;
			SceneLoader.LoadScene(sceneToLoadNext);
		}
		// The second button sits one button height plus one gap below the first.
		rect.y += buttonsHeight + buttonsOffsetHeight;
		if (GUI.Button (rect, "Онлайн игра. Можно общатся в чате и видеть других игроков.")) {
			SceneLoader.LoadScene(sceneToLoadNext);
			GlobalGameVars.IsOnlineMode = true;
		}
		BackButton ();
	}
	void BackButton () {
		int buttonSize = ScreenPersentage.PersentToPX (15f);
		Rect buttonRect = new Rect (0, Screen.height - buttonSize, buttonSize, buttonSize);
		if(MySkinBlack.I().ButtonRect (buttonRect, ResourcesPickture.GetInstance ().Get_button_previous_scene ()) == MySkinBlack.TouchPhaseMy.Began){
			SceneLoader.LoadScene (sceneToLoadPrev);
		}
	}
}

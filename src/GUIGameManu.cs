/*
 * Draws an in-game menu from static state. The static constructor computes the layout once from
 * screen percentages. OnGUIMy runs on each GUI pass: it toggles the menu on Escape and, while the
 * menu is open, draws a box below the ad banner, a close button and a button that disconnects from
 * Photon and loads sceneToLoadPrev. ButtonOpenManu draws a corner button that toggles the same
 * flag, and IsManuOpened exposes that flag to other code.
 */
using UnityEngine;
using NS_AUTHORIZATION.API;

public class GUIGameManu  {
	public static string URLMyGooglePlayGames = "https://play.google.com/store/apps/developer?id=SampleStudio";
	public static string sceneToLoadPrev = "genreSeletion";
	static Rect rectButtonListOfAllGames;
	static Rect rectButtonChangeDress;
	static Rect manuBoxRect;
	static bool isManuOpened = false;
	static bool wasInited = false;
	static int escFrame = -1;
	public static int rectangularButtonsSizePX = 0;
	static int topBarHeight;
	static int textButtonsWidth;
	static int textButtonsHeight;
	static int offsetFromBoxPX;
	/// <summary>
	/// The layout is fixed on first use of the class, so later screen size changes are not picked
	/// up.
	/// </summary>
	static GUIGameManu () {
		Init();
	}
	static void Init () {
		if (!wasInited) {
			rectangularButtonsSizePX = ScreenPersentage.PersentToPX (10f);	
			offsetFromBoxPX = ScreenPersentage .PersentToPX(2f);
			// The top bar holds the close button: a 2% margin, the 10% button, and another 2%
			// below it.
			topBarHeight = 	offsetFromBoxPX + rectangularButtonsSizePX + ScreenPersentage .PersentToPX(2f);
			int offsetBetweenButtonsPX = ScreenPersentage .PersentToPX(2f);
			textButtonsWidth = ScreenPersentage .PersentToPX(80f);
			textButtonsHeight = ScreenPersentage .PersentToPX(13f);
			int adBannerOffsetAndHeiht = NS_AdMobVelvavel.AdsSizeHelper.Banner_HEIGHT_PIXELS;
			// The box starts below the banner height and fills the rest of the screen.
			manuBoxRect	= new Rect (0, adBannerOffsetAndHeiht, Screen.width, Screen.height-adBannerOffsetAndHeiht);
			rectButtonListOfAllGames = new Rect(Screen.width/2 - textButtonsWidth/2,0,textButtonsWidth,textButtonsHeight);
			// The 0 and 1 multipliers place text button n below the top bar after n button heights
			// and n gaps.
			rectButtonListOfAllGames.y = manuBoxRect.y + topBarHeight + offsetBetweenButtonsPX * 0 + textButtonsHeight*0;
			rectButtonChangeDress = rectButtonListOfAllGames;
			rectButtonChangeDress.y = manuBoxRect.y + topBarHeight + offsetBetweenButtonsPX * 1 + textButtonsHeight*1;
			wasInited = true;
		}
	}
	public static void OnGUIMy () {
		GUI.depth = 100;//менбше значение - рисуется позднее (поверх того что позже нарисуется)
		// Escape is checked before drawing, and only on the first OnGUI pass of a frame, so one key
		// press toggles the menu once.
		EscPressProcessing();
		if (isManuOpened) {
			ManuBox ();
			ButtonCloseManu();
			ButtonChangeDress ();
		}
	}
	static void ButtonChangeDress () {
		string text = "";
		if (Application.systemLanguage == SystemLanguage.English) {
			text = "Dress.";	
		} else {
			text = "Переодеться.";
		}
		if (MySkinBlack.I().ButtonLongtext (rectButtonChangeDress, text, TextAnchor.MiddleCenter, true) == MySkinBlack.EnButtonReaction.RELEASE) {
			// Leaves the Photon session before switching scenes, and clears the flag so the menu
			// is closed when this static state is reused.
			PhotonNetwork.Disconnect();
			isManuOpened = false;
			SceneLoader.LoadScene (sceneToLoadPrev);
		}
	}
	static void ButtonCloseManu () {
		Rect rect = new Rect (Screen.width - rectangularButtonsSizePX - offsetFromBoxPX, manuBoxRect.y + offsetFromBoxPX, rectangularButtonsSizePX, rectangularButtonsSizePX);
		// Reacts on touch Began, while the dress button waits for RELEASE.
		if (MySkinBlack.I().ButtonRect (rect, ResourcesPickture.GetInstance ().Get_buttonClose()) == MySkinBlack.TouchPhaseMy.Began) {
			isManuOpened = false;
		}
	}
	static void EscPressProcessing () {
		if (Input.GetKeyDown(KeyCode.Escape) && escFrame != Time.frameCount){
			escFrame = Time.frameCount;
			isManuOpened = !isManuOpened; 
		}
	}
	static void ManuBox () {
		MySkinBlack.I().BackgroundDraw (manuBoxRect);
	}
	public static void ButtonOpenManu (int _iButtonSize) {
		// A square of _iButtonSize anchored to the bottom-right corner.
		Rect rect = new Rect (Screen.width - _iButtonSize, Screen.height - _iButtonSize, _iButtonSize, _iButtonSize);
		if (MySkinBlack.I().ButtonRect (rect, ResourcesPickture.GetInstance ().Get_button_menu()) == MySkinBlack.TouchPhaseMy.Began) {
			isManuOpened = !isManuOpened;
		}
	}
	public static bool IsManuOpened () {
		return isManuOpened;
	}
}

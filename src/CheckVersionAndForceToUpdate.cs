/*
 * Gates startup on a server version check that OnGUIMy drives frame by frame. On its first call it
 * parses Application.version into a static int and starts a coroutine on the given MonoBehaviour,
 * which downloads an integer into a static field or sets an error flag. Each call draws a
 * full-screen background, then an error message, an update button or the loading screen. It
 * returns true only once the downloaded number is positive and not above the app's own, so the
 * caller keeps calling it until then.
 */
using UnityEngine;
using NS_AUTHORIZATION.API;
using System.Collections;

public class CheckVersionAndForceToUpdate 
{
	const string url="http://gamehost.example/Unity/Angels3/VersionOfGame/VersionOfGame.php";
	
	static int APKVersionInt=0;//записывается из OnGUIMy при первой прорисовке замещения главного экрана
	static public int GetAPKVersionInt(){return APKVersionInt;}
	
	bool wasInited;
	void InitAutoFlag()
	{
		if (wasInited==false)
		{
			// If Application.version is not a plain integer, such as "1.2", TryParse leaves
			// APKVersionInt at 0, and any positive server version then shows the update button.
			bool isSucsessful=int.TryParse(Application.version, out APKVersionInt);
			if (isSucsessful==false)
				Debug.LogError("parse error");
			wasInited=true;
		}
	}

	bool loadStarted;
	public bool OnGUIMy(MonoBehaviour inMonoBehaviour)
	{
		InitAutoFlag();
		
        MySkinBlack.I().BackgroundDraw (new Rect (0, 0, Screen.width, Screen.height));

		if (LoadingErrorWWW())
		{
			string str="Возникла ошибка. Пожалуйста, проверьте подключение к интернету.";
			int boardPX = ScreenPersentage.PersentToPX(2);

			Rect pos=new Rect(boardPX,boardPX, Screen.width-boardPX*2,Screen.height-boardPX*2);

			MySkinBlack.I().TextDraw (pos, str, TextAnchor.MiddleCenter, true);
		}
		else
		if (LoadedSucsessful())
		{
			// Example: app 5 with server 5 or 4 passes; app 4 with server 5 shows the update
			// button.
			if ((GetAPKVersionInt()==GetVersionWWW()) || (GetAPKVersionInt()>GetVersionWWW()))
			{
				return true; //Версии совпали или у клиента более новая, все отлично!
			}
			else
			{
				//отличается - стоит предложить обновится
				const string strUpdate="Обновить";
				
				int button_w = 100;//ширина кнопки
				int button_h = 20;
				int button_w_px = ScreenPersentage.PersentToPX(button_w);
				int button_h_px = ScreenPersentage.PersentToPX(button_h);

                MySkinBlack.I().BackgroundDraw (new Rect (0, 0, Screen.width, Screen.height));

				Rect pos=new Rect(Screen.width/2-button_w_px/2,
				                  Screen.height/2-button_h_px/2,
				                  button_w_px, button_h_px);
                if (MySkinBlack.I().ButtonLongtext(pos, strUpdate, TextAnchor.MiddleCenter, true)==MySkinBlack.EnButtonReaction.RELEASE)
				{
					// On other platforms the button press has no effect, and the update screen
					// stays.
					if (Application.platform == RuntimePlatform.Android)
					{
						Application.OpenURL("market://details?id=" + Application.bundleIdentifier);
					}
				}
			}
		}
		else 
		{
			SceneLoader.DrawLoadScreen();
		}
		
		int left_up_x=ScreenPersentage.PersentToPX(3);
		int left_up_y=ScreenPersentage.PersentToPX(3);
        // Drawn in every state, so it shows "5/0" while the download is pending.
        MySkinBlack.I().TextDraw (new Rect (left_up_x, left_up_y, Screen.width, Screen.height), GetAPKVersionInt() + "/" + GetVersionWWW(), TextAnchor.UpperLeft, true);
		
		// The flag is set before the coroutine starts, so the request is sent once across all
		// later frames.
		if (loadStarted==false)
		{
			loadStarted=true;
			LoadFromUrl(inMonoBehaviour);
		}
		
		return false;
	}
	
	static int versionWWW;
	static public int GetVersionWWW(){return  versionWWW;}
	
	bool waitTooLong;
	bool loadingError;
	
	public bool LoadedSucsessful()
	{
		// versionWWW is 0 until a parse succeeds, so a server value of 0 or below never counts as
		// loaded.
		if (GetVersionWWW()>0 &&
		    loadingError==false)
		{
			return true;
		}
		return false;
	}
	
	public bool WaitTooLong{get{return waitTooLong;}}
	
	public void LoadFromUrl(MonoBehaviour inMonoBehaviour) 
	{
		inMonoBehaviour.StartCoroutine(GetStringFromUrl());
	}

    private IEnumerator GetStringFromUrl()
    {
        WWW www=new WWW(url);
        // Yields until the request finishes, so the checks below run on a later frame than the one
        // that started it.
        yield return www;
        if (www.error==null) 
        {
            string strVersionWWW = www.text.Trim(new char[]{'\n',' '});
            // A failed parse also resets versionWWW to 0.
            bool result=int.TryParse(strVersionWWW, out versionWWW);
            if (result==false)
            {
                loadingError=true;
                Debug.LogError("parse error");
            }
        }
        else 
        {
            Debug.LogError(www.error);
            loadingError=true;
        }
    }
	
	public bool LoadingErrorWWW()
	{
		return loadingError;
	}
}

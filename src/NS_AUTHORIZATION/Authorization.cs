/*
 * Runs a self-created singleton MonoBehaviour that asks for a name and then a numeric password on
 * an on-screen keyboard and hands them to AuthorizationAPI. It then shows loading, error or
 * greeting text until the user clicks or presses Return. Nothing is drawn or read until
 * IsActive(true) is called, and callers poll IsFinished. Start picks the entry point: with stored
 * credentials it jumps to the result screen, otherwise it sets up name entry. OnGUI advances the
 * state when DrawKeyboard reports finished input, and Update forwards physical key presses during
 * both entry states.
 */
using UnityEngine;
using NS_AUTHORIZATION.API;

namespace NS_AUTHORIZATION
{
	public class Authorization : MonoBehaviour
	{
		/// <summary>
		/// Set only by GetInstance; an Authorization added to a scene some other way is not stored
		/// here.
		/// </summary>
		private static Authorization instance;

		private SkinMy skinMy;


		private int buttonsHeightAdapted=0;
		private int fontSizeAdapted=0;
		private Texture2D txBackground;

		enum EnCurentState
		{
			 WAITING_FOR_COMAND=0
			,ENTERING_NAME
			,ENTERING_PASSWORD
			,AUTHORIZATION_STARTED
		}

		EnCurentState enCurentState;
		bool isActive=false;

		KeyboardMy keyboardMy=new KeyboardMy();
		AuthorizationAPI authorizationAPI = new AuthorizationAPI();
		API.Localizator localizator=new API.Localizator();
		bool isFinished=false;

		public static Authorization GetInstance()
		{
			if(instance==null)
			{
				GameObject go = new GameObject("singletoneAuthorization");
				instance=go.AddComponent<Authorization>();
			}

			return instance;
		}

		public bool IsFinished()
		{
			return isFinished;
		}
		public void Set(int _inInt)
		{
			keyboardMy.SetTopBanerOffset(_inInt);
		}
		public static string GetRegisteredName()
		{
			return AuthorizationAPI.GetName();
		}
		public static string GetRegisteredPassword()
		{
			return AuthorizationAPI.GetPassword();
		}


		// Use this for initialization
		void Start ()
		{
			authorizationAPI.Init();
			localizator.Init();

			txBackground = new Texture2D (1,1,TextureFormat.ARGB32,false);
			txBackground.SetPixel(0,0,new Color(39/255f,50/255f,56/255f,1f));
			txBackground.Apply();

			buttonsHeightAdapted=ScreenPersentage.PersentToPX(15f);

			skinMy = new SkinMy();

			// Skips the keyboard when this session or an earlier one authorized; the result screen
			// then shows whatever state Init left in the API.
			if(authorizationAPI.IsAuthorized())
			{
				
				enCurentState=EnCurentState.AUTHORIZATION_STARTED;
				return;
			}


			// Name entry takes letters and digits up to 20 characters; the password step later
			// switches to digits only.
			keyboardMy.SetKeyboardMode(KeyboardMy.EnKeyboardMode.LETTERS_AND_NUMBERS,/*Ограничиваем длину*/20);
			keyboardMy.inputTextColorRich = "#36906C";
			keyboardMy.inputAdditionalText = localizator.GetStrYourName()+"\n";
			keyboardMy.showInputField = true;
			keyboardMy.ClearInputString();
			enCurentState = EnCurentState.ENTERING_NAME;
		}

		public void IsActive(bool inIsActive)
		{
			isActive = inIsActive;
		}

		void OnGUI ()
		{

			if(!isActive)
				return;

			// Called before anything else, even before an error appears, so that it arms itself
			// and starts tracking drags.
			ChitShowError();

			GUI.skin = skinMy.Get();
			GUI.skin.label.alignment = TextAnchor.UpperCenter;
			GUI.skin.label.wordWrap=true;

			int buttonsHeightAdaptedLocal = ScreenPersentage.PersentToPX(8f);
			int offsetFromScreenEdgeAdapted = ScreenPersentage.PersentToPX(2f);

			if(enCurentState==EnCurentState.ENTERING_NAME)
			{
				// True marks a completed input; the keyboard is reconfigured and cleared here so
				// the password starts empty.
				if(keyboardMy.DrawKeyboard())
				{
					keyboardMy.SetKeyboardMode(KeyboardMy.EnKeyboardMode.NUMBERS_ONLY,/*Ограничиваем длину*/20);
					authorizationAPI.SetName(keyboardMy.GetInputString());
					keyboardMy.ClearInputString();
					keyboardMy.inputAdditionalText = localizator.GetStrYourPassword()+"\n";
					enCurentState=EnCurentState.ENTERING_PASSWORD;
				}
			}
			else if(enCurentState==EnCurentState.ENTERING_PASSWORD)
			{
				if(keyboardMy.DrawKeyboard())
				{
					authorizationAPI.SetPassword(keyboardMy.GetInputString());
					// This component hosts the request coroutine, so it must stay alive until the
					// reply arrives.
					authorizationAPI.StartAuthorization(this);
					enCurentState=EnCurentState.AUTHORIZATION_STARTED;
				}
			}
			else if(enCurentState==EnCurentState.AUTHORIZATION_STARTED)
			{
				GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),txBackground);
				GUI.skin.label.alignment = TextAnchor.MiddleCenter;
				GUI.skin.label.wordWrap=true;
				if(authorizationAPI.GetCurentState()==AuthorizationAPI.EN_CURENT_STATE.SUCSESSFULL_AUTHORIZED)
				{
					GUI.Label(new Rect(0,0,Screen.width,Screen.height),localizator.GetStrHello()+" <color=#36906C>"+AuthorizationAPI.GetName()+"</color>\n"+localizator.GetStrYourPassword()+" <color=#36906C>"+AuthorizationAPI.GetPassword()+"</color>");
					if(Input.GetMouseButtonUp(0) || Input.GetKeyDown(KeyCode.Return))
					{
						isFinished = true;
					}
				}
				else if(authorizationAPI.GetCurentState()==AuthorizationAPI.EN_CURENT_STATE.ERROR)
				{
					// Shows the localized generic message unless ChitShowError returns true, in
					// which case the raw text from the API is shown.
					string outError = localizator.GetStrError();
					if(ChitShowError())
					{
						outError = authorizationAPI.GetError();
					}

					GUI.Label(new Rect(offsetFromScreenEdgeAdapted,offsetFromScreenEdgeAdapted,Screen.width-offsetFromScreenEdgeAdapted*2,Screen.height-offsetFromScreenEdgeAdapted*2),outError);
				}
				else
				{
					GUI.Label(new Rect(offsetFromScreenEdgeAdapted,offsetFromScreenEdgeAdapted,Screen.width-offsetFromScreenEdgeAdapted*2,Screen.height-offsetFromScreenEdgeAdapted*2),localizator.GetStrLoading()+"...");
				}
			}
		}
		void Update ()
		{
			
			if(!isActive)
				return;

			if(enCurentState==EnCurentState.ENTERING_PASSWORD || enCurentState==EnCurentState.ENTERING_NAME)
			{
				keyboardMy.ProcessingPCKeyboard();
			}
		}
		private bool chitShowErrorIsActivated=false;
		private float chitShowErrorMouseMoveDistance = 0;
		private Vector3 chitShowErrorLastMousePosition = new Vector3();
		/// <summary>
		/// The first call only arms it. After that, holding the left button adds the distance moved
		/// since the last call to a total that is never reset. Once the total passes 2000 pixels,
		/// every call made while the button is held returns true; the call on the press itself
		/// returns false.
		/// </summary>
		private bool ChitShowError()
		{
			if(chitShowErrorIsActivated==true)
			{
				if(Input.GetMouseButtonDown(0))
				{
					chitShowErrorLastMousePosition = Input.mousePosition;
				}
				else if(Input.GetMouseButton(0))
				{
					chitShowErrorMouseMoveDistance += Mathf.Abs(Vector3.Distance(chitShowErrorLastMousePosition,Input.mousePosition));
					
					chitShowErrorLastMousePosition = Input.mousePosition;

					if(chitShowErrorMouseMoveDistance>2000)
					{
						return true;
					}
				}
			}
			else
			{
				chitShowErrorIsActivated=true;
			}
			return false;
		}
	}
}

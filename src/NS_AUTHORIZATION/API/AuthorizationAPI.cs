/*
 * Holds a name and password in static fields, posts them as a form to a fixed server endpoint from
 * a coroutine, and tracks the outcome in a state enum that callers poll. Init reloads both values
 * from PlayerPrefs and marks the state authorized when both are non-empty. StartAuthorization sets
 * the processing state and runs IEr_Authorization on the caller's MonoBehaviour. A reply that
 * begins with "Error" becomes the error text; any other reply is parsed as an integer, appended to
 * the name, and both values are saved to PlayerPrefs. Name, password and error are static, so
 * every instance shares them.
 */
using UnityEngine;
using System.Collections;
using NS_AUTHORIZATION.API;

namespace NS_AUTHORIZATION.API
{
	public class AuthorizationAPI
	{
		const string cstUrlAuthorization="https://auth.example/Unity/Plugins/Authorization/AuthorizationFromUnity.php";
		const string cstErrorStringPHPVAR="Error";
		private static string error = "";


		const string PLAYERPREFS_name= "AuthorizationAPI_name";
		const string PLAYERPREFS_password= "AuthorizationAPI_password";

		private static AuthorizationAPI instance;
		
		static string password = "";
		static string name = "";

		public enum EN_CURENT_STATE{ WAITING_FOR_COMMAND=0
								    ,AUTHORIZATION_PROCESSING
									,ERROR
									,SUCSESSFULL_AUTHORIZED
									}
		EN_CURENT_STATE enCurentState;

		public void SetName(string inStr)
		{
			name = inStr;
		}
		public void SetPassword(string inStr)
		{
			password = inStr;
		}
		public static string GetName()
		{
			return name;
		}
		public static string GetPassword()
		{
			return password;
		}	
		public string GetError()
		{
			return error;
		}
		public EN_CURENT_STATE GetCurentState()
		{
			return enCurentState;
		}

		public bool IsAuthorized()
		{
			// True if this session reached the authorized state or a name was saved earlier; a
			// stored password is not checked here.
			if(enCurentState==EN_CURENT_STATE.SUCSESSFULL_AUTHORIZED || PlayerPrefs.GetString(PLAYERPREFS_name,"").Length>0)
				return true;
			return false;
		}
		public void StartAuthorization(MonoBehaviour _monoBehaviour)
		{
			enCurentState=EN_CURENT_STATE.AUTHORIZATION_PROCESSING;

			_monoBehaviour.StartCoroutine(IEr_Authorization());
					
		}


		
		public void Init()
		{//начало работы

			if(LoadNameFromPlayerPrefs() && LoadPasswordFromPlayerPrefs())
				enCurentState=enCurentState=EN_CURENT_STATE.SUCSESSFULL_AUTHORIZED;
		}
		IEnumerator IEr_Authorization() 
		{



			WWWForm form = new WWWForm();
			form.AddField("name", name);
			form.AddField("password", password);

			WWW www = new WWW(cstUrlAuthorization,form);
			



			yield return www;


			if (www.error == null)
			{
				string inText = FixWWWText(www.text);

				// The reply must start with the marker; one that only contains it further on falls
				// through to integer parsing.
				if(inText.Contains(cstErrorStringPHPVAR) && inText.Substring(0,cstErrorStringPHPVAR.Length)==cstErrorStringPHPVAR)
				{//ответ не цифру а ошибка
							
					error = inText;
					enCurentState=EN_CURENT_STATE.ERROR;
				}
				else
				{

					//userIdUnique
					if(inText.Length>0)
					{//если мы новый то записывам уникальное
						// A numeric reply is appended to the typed name, so name bob with reply 42
						// becomes bob42; an empty reply never reaches here and succeeds with the
						// name unchanged.
						int userIdUnique=0;
						if(!int.TryParse(inText,out userIdUnique))
						{
							error = "userIdUnique TryParse = false";
							enCurentState=EN_CURENT_STATE.ERROR;
							// Ends the coroutine before anything is saved to PlayerPrefs.
							yield break;
						}
						else
						{

							name = name + userIdUnique;

						}

					}



					enCurentState=EN_CURENT_STATE.SUCSESSFULL_AUTHORIZED;
					// Saving here lets Init and IsAuthorized skip the form on the next launch.
					PlayerPrefs.SetString(PLAYERPREFS_name,name);
					PlayerPrefs.SetString(PLAYERPREFS_password,password);
				}


			}
			else 
			{
				error = www.error;
				enCurentState=EN_CURENT_STATE.ERROR;
			}
			
		}
		static string FixWWWText(string inStr)
		{
			
			// Only newline characters are removed, so a leading space stays and defeats the marker
			// check.
			inStr = inStr.Replace("\n","");
			
			
			return inStr;
		}
		static private bool LoadNameFromPlayerPrefs()
		{
			name = PlayerPrefs.GetString(PLAYERPREFS_name,"");
			
			if(name.Length>0)
			{

				return true;
			}
			
			return false;
		}
		static private bool LoadPasswordFromPlayerPrefs()
		{
			password = PlayerPrefs.GetString(PLAYERPREFS_password,"");

			if(password.Length>0)
			{
				
				return true;
			}
			
			return false;
		}


	}

}

/*
 * Runs a polled global chat over HTTP through a lazily created singleton MonoBehaviour. It fetches
 * the newest message id, then asks the server for messages one id at a time and posts outgoing
 * text. Update drives everything each frame: it passes a received message to GuiProcessing, takes
 * the text typed there, and starts at most one request. That limit holds because the isWWWFinished
 * flag is cleared when a coroutine starts and set again when it ends. Polling runs every few
 * seconds while nextMessageId is positive, and if no load has started for over ten seconds, the id
 * is reset and fetched again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using NS_AUTHORIZATION;
using NS_CHAT_WWW.API;
using UnityEngine;


namespace NS_CHAT_WWW
{
	public class ChatWWW : MonoBehaviour
	{
		private const int loadMessagesIntervalSeconds = 2;
		private GuiProcessing guiProcessing = new GuiProcessing();
		private DateTime startDayTime = System.DateTime.Now;
		/// <summary>
		/// Single in-flight flag shared by all three coroutines. It is false from the moment one
		/// starts until it finishes, so Init, sending, polling and reconnecting each wait on it.
		/// </summary>
		private bool isWWWFinished = true;
		/// <summary>
		/// Set by the message-load coroutine and taken by the next Update, which hands it to the
		/// GUI and clears it.
		/// </summary>
		[HideInInspector]	public Message messageNew;
		private string messageToSend = string.Empty;
		public static string errorSend = string.Empty;
		public static string errorGet = string.Empty;
		/// <summary>
		/// Id of the next message to request. A value of 0 means no starting id is known, and that
		/// stops polling until LoadLastMessageIdFromWWW succeeds.
		/// </summary>
		public static int nextMessageId;
		private const int reconnectInterval = 10;
		
		private static ChatWWW instance;
		private static bool IsItHistoryMessage = true;
		
		private static Dictionary<string, int> ax;	
		float lastLoadTime;
		
		public enum MessageType
		{
			INTERESTING_FACT,
			USER_MESSAGE,
			UNKNOWN_FORMAT
		}
		
		public class Message
		{
			MessageType messageType;
			string title = string.Empty;
			string author = string.Empty;
			string message = string.Empty;
			string bundleId = string.Empty;			
			
			public Message(MessageType inMessageType, string inTitle, string inAuthor, string inMessage, string inBundleId)
			{
				this.messageType 	= inMessageType;
				this.title 			= inTitle;
				this.author 		= inAuthor;
				this.message 		= inMessage;
				this.bundleId		= inBundleId;
			}
			
			public MessageType  GetMessageType(){ return this.messageType;}
			public string  		GetTitle(){return this.title;}
			public string  		GetAuthor(){return this.author;}
			public string  		GetMessage(){return this.message;}
			public string  		GetBundleId(){return this.bundleId;}
		}
		
		/// <summary>
		/// On the first call this creates a new GameObject carrying the component. Later calls
		/// return that same instance.
		/// </summary>
		public static ChatWWW  GetInstance()
		{
			if(instance == null)
			{
				GameObject go = new GameObject("singletoneChatWWWVelvavel");
				instance = go.AddComponent<ChatWWW>();			
			}
			
			return instance;
		}
		
		public void Init()
		{
			// The flag starts true, so a first Init passes. If a request is already running, Init
			// logs an error and returns without starting anything.
			if(isWWWFinished == false)
			{
				errorGet = "Перед вызовом Init() не должна вызыватся ниодна функция класса ChatWWWVelvavel.";
				Debug.LogError(errorGet);
				return;
			}
			
			this.isWWWFinished = false;
			
			// Recording the time here keeps the reconnect check in Update from firing for its full
			// interval.
			this.lastLoadTime = CurentSecondsSpend();
			
			StartCoroutine(LoadLastMessageIdFromWWW());
			
		    this.guiProcessing.InitGUI();			
		}
		
		public static string ComposeMessage(string inChatMessage)
		{
			// Builds the three-part text that ProcessNewMessage splits back apart: the third
			// dot-separated segment of the bundle identifier, the registered name, then the
			// message. For "com.a.Game" with name "Ann" and text "hi", this gives "Game_Ann_hi".
			// An identifier with fewer than three segments throws IndexOutOfRangeException.
			return UnityEngine.Application.bundleIdentifier.Split(new char[]{'.'})[2] + "_" + Authorization.GetRegisteredName() +"_" + inChatMessage;
		}
		
		public bool OnGUIMy(int iTopOffsetChatWindow, bool bIsShowCloseButton)
		{
			return this.guiProcessing.OnGUIMy(iTopOffsetChatWindow, bIsShowCloseButton);
		}
		
		public bool ButtonOpenChat(int iXStart, int iWidth)
		{
			return this.guiProcessing.ButtonOpenChat(iXStart, iWidth);
		}
		
		public int GetButtonsHeight()
		{
			return this.guiProcessing.GetButtonsHeight();
		}
		
		void SendMessage(string inChatMessage)
		{
			this.messageToSend = ComposeMessage(inChatMessage);
		}
		
		private int CurentSecondsSpend()
		{
			// Returns whole seconds since this instance was created, truncated by the cast, so 2.9
			// s counts as 2.
			return (int)((System.DateTime.Now - this.startDayTime).TotalSeconds);
		}
		
		void Update()
		{
			if(this.messageNew != null)
			{
				this.guiProcessing.AddReplickFromWWW(this.messageNew);
				this.messageNew = null;
			}
			
			this.guiProcessing.UpdateGUI();
			if(this.guiProcessing.messageTosend.Length > 0)
			{
				this.SendMessage(this.guiProcessing.messageTosend);
				this.guiProcessing.messageTosend = string.Empty;
			}
			
			// A pending send takes priority over polling in this frame. It starts only when no
			// request is running, and otherwise stays queued for a later frame.
			if(this.messageToSend.Length > 0)
			{
				if(isWWWFinished )
				{
					isWWWFinished = false;
					StartCoroutine(IEnSendMessage(this.messageToSend));
					this.messageToSend = string.Empty;
				}
			}
			else if(ChatWWW.nextMessageId > 0)
			{
				// Both values are whole seconds, so "> 2" means at least 3. A load started at
				// second 5 lets the next one start at second 8.
				if(CurentSecondsSpend() - lastLoadTime > ChatWWW.loadMessagesIntervalSeconds)
				{
					// Returning here also skips the reconnect check below for this frame.
					if(!isWWWFinished)  return;
					
					isWWWFinished = false;
					lastLoadTime = CurentSecondsSpend();
					
					StartCoroutine(IEnLoadMessageFromWWW());	
				}
			}
			
			// lastLoadTime moves only when a load starts, so this fires after more than 10 seconds
			// without one. That happens, for example, while nextMessageId is 0 after a failed id
			// load, or while a request is still running. The id is reset even if a request is
			// still in flight.
			if(CurentSecondsSpend() - lastLoadTime > ChatWWW.reconnectInterval)
			{
				ChatWWW.nextMessageId = 0;
				if(isWWWFinished)
				{
					this.isWWWFinished = false;
					this.lastLoadTime = CurentSecondsSpend();
					StartCoroutine(LoadLastMessageIdFromWWW());
				}
			}
		}
		
		IEnumerator IEnLoadMessageFromWWW ()
		{			
			WWWForm form = new WWWForm();
			form.AddField ("nextMessageId", ChatWWW.nextMessageId);
			
		    // Create a download object
		    WWW www = new WWW("http://chat-server.example/Unity/Global%20chat/GetMesageById.php", form);
		
		    // Wait until the download is done
		    yield return www;
			 
		    if (www.error == null)
			{
				ChatWWW.errorGet = string.Empty;
				// A reply of three characters or fewer counts as no message yet. The id is not
				// advanced, so the same id is requested again on the next poll.
				if(www.text.Length > 3)
				{
					this.messageNew = ChatWWW.ProcessNewMessage(www.text);
					ChatWWW.nextMessageId++;		
				}
			}
			else
			{
				ChatWWW.errorGet = "ErrorLoadMessageFromWWW";
			}
			
			www.Dispose();
			www = null;
			isWWWFinished = true;
		}
		
		IEnumerator LoadLastMessageIdFromWWW()
		{
			WWW www = new WWW("http://chat-server.example/Unity/Global%20chat/GetLastMessageId.php");
			yield return www;
			
			if (www.error == null)
			{
				ChatWWW.errorGet = string.Empty;
				// Polling starts one past the id the server returns, so a reply of "41" makes the
				// next request ask for 42. A failed parse sets the id to 0, which stops polling
				// until the reconnect check reloads it.
				if(int.TryParse(www.text, out ChatWWW.nextMessageId))
				{
					ChatWWW.nextMessageId++;
				}
				else
				{
					ChatWWW.errorGet = "ErrorLoadLastMessageIdparse";
				}
			}
			else
			{
				ChatWWW.errorGet = "ErrorLoadLastMessageId";
			}
			
			www.Dispose();
			isWWWFinished = true;
		}
		
		/// <summary>
		/// Sending does not touch nextMessageId or lastLoadTime. Any message the poll reads back
		/// goes through ProcessNewMessage like every other reply.
		/// </summary>
		IEnumerator IEnSendMessage(string  inStr) 
		{
			WWWForm form = new WWWForm();		
		    form.AddField ("message", inStr); 
					
		    // Create a download object
		    WWW www = new WWW("http://chat-server.example/Unity/Global%20chat/SendMessage.php", form);
		
		    // Wait until the download is done
		    yield return www;
			
		    if (www.error == null)
			{
				ChatWWW.errorSend = string.Empty;
			}
			else
			{
				ChatWWW.errorSend = "ErrorSendMessage";
			}
			
			www.Dispose();
			isWWWFinished = true;
		}
				
		public static Message ProcessNewMessage(string inMsg)
		{
			MessageType type = MessageType.UNKNOWN_FORMAT;
			string title = string.Empty;
			string message = string.Empty;
			string author = string.Empty;
			string bundleId = string.Empty;
			// A leading "®" marks a fact in the form "title_text"; anything else must be
			// "game_author_text". Splitting with a count keeps later underscores in the text, so
			// "Game_Ann_hi_there" gives title "game", author "Ann" and message "hi_there".
			// inMsg[0] throws on an empty string, but the loader only passes replies longer than
			// three characters.
			if(inMsg[0].ToString() == "®")
			{
				string[] arrStrings = inMsg.Remove(0,  1).Split(new char[]{'_'}, 2);
				if(arrStrings.Length == 2)
				{
					type = MessageType.INTERESTING_FACT;
					title = arrStrings[0].ToLower();
					message = arrStrings[1];	
				}
				else
				{
					type = MessageType.UNKNOWN_FORMAT;
					message = inMsg;					
				}
			}
			else
			{
				string[] arrStrings = inMsg.Split(new char[]{'_'}, 3);
				if(arrStrings.Length == 3)
				{
					type = MessageType.USER_MESSAGE;
					// The bundle id is looked up from the first part before it is lowercased for
					// the title, so the lookup sees the sender's original casing.
					bundleId = GetBundleIdFromBundleGameName(arrStrings[0]);
					title = arrStrings[0].ToLower();
					author = arrStrings[1];
					message = arrStrings[2];
				}
				else
				{
					type = MessageType.UNKNOWN_FORMAT;
				}
			}
			
			return new Message(type, title, author, message, bundleId);	
		}
		
		/// <summary>
		/// Matches known game names exactly and case-sensitively to fixed bundle ids. Any other
		/// name is appended to a fixed lowercase prefix.
		/// </summary>
		private static string GetBundleIdFromBundleGameName(string inStr)
		{
			switch(inStr)
			{
				case "Angels3":
					return "com.ELNOZA.Angels3";
				case "Angels":
					return "com.ELNOZA.Angels";
				
				case "Dancing":
					return "com.ElnoZa.Dancing";
				
				case "Labyrinth":
					return "com.VelvavelGame.Labyrinth";

				case "HatsDesigner":
					return "com.ElnoZa.HatsDesigner";
					
				case "Angels2":
					return "com.ELNOZA.Angels2";
				
				case "Cinema":
					return "com.ElnoZa.Cinema";
				
				case "LabyrinthCastlePRO":
					return "com.ELNOZA.LabyrinthCastlePRO";
				
				case "MetroKyiv":
					return "com.ElnoZa.MetroKyiv";
				
				case "EagleBird":
					return "com.ELNOZA.EagleBird";
				
				case "Citati":
					return "com.Elnoza.Citati";
				
				case "AroundTheWorld":
					return "com.Velvavel.AroundTheWorld";
				
				case "HatsDesignerA":
					return "com.ElnoZa.HatsDesignerA";
				
				case "MetroKyivK2":
					return "com.ElnoZa.MetroKyivK2";
				
				case "Kolobok":
					return "com.ElnoZa.Kolobok";
				
				case "LabyrinthCastle":
					return "com.ELNOZA.LabyrinthCastle";
				
				case "LabyrinthSky":
					return "com.VelvavelGame.LabyrinthSky";
				
				case "PlanetEnergy":
					return "com.ElnoZa.PlanetEnergy";
				
				case "UkraineDancing":
					return "com.Velvavel.UkraineDancing";
				
				default:
					return "com.elnoza." + inStr;
			}
		}
	}
}

/*
 * Tests the features that depend on the backend: the version check at boot, sign-in and the
 * remembered name, parsing of chat messages, localised chat texts, and the chat message list.
 * Helpers set up each case by setting versions, clearing prefs, choosing the system language or
 * injecting an incoming message. They then restore the shared statics so later tests start from
 * the defaults. Replies from the chat server are awaited by polling frames.
 */
using System.Linq;
using System.Threading;
using Example;
using NS_CHAT_WWW;
using UnityEngine;
using Xunit;
using static Tests.Play;

namespace Tests
{
	public class WebTests
	{
		const string chatUrl = "http://chat-server.example/Unity/Global%20chat/";

		static string Boot(string installed, string online)
		{
			Application.version = installed;
			Host.Backend.Version = online;
			// Uses reflection to zero the private static versionWWW field, so every Boot starts
			// the version check from the same state.
			typeof(CheckVersionAndForceToUpdate).GetField("versionWWW", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, 0);
			string output = Load("boot", 4);
			// Both versions go back to "3" after the load, so later boots count as up to date.
			Application.version = Host.Backend.Version = "3";
			return output;
		}

		[Fact]
		public void VersionCheckPassesAsksToUpdateOrShowsTheConnectionError()
		{
			PlayerPrefs.DeleteAll();
			Boot("3", "3");
			Assert.True(Shows("label", "Your name"));

			// An installed version below the online one hides the name prompt and shows the update
			// button, which opens the store page. A non-numeric online version shows the error
			// label instead.
			Boot("2", "3");
			Assert.False(Shows("label", "Your name"));
			Assert.Contains("url market://details?id=com.example.WingsGame", Click("button", "Обновить"));

			Boot("3", "three");
			Assert.True(Shows("label", "Возникла ошибка"));
			Assert.False(Shows("button", "Обновить"));
		}

		static string SignIn(string name, string password)
		{
			PlayerPrefs.DeleteAll();
			Load("boot", 4);
			return Run("type " + name, "key Return", "type " + password, "key Return", "frames 2");
		}

		[Fact]
		public void NewNameSignsInWithItsNumberAndIsRememberedOnTheNextStart()
		{
			// A new name gets digits appended and is shown with its password. Any click then moves
			// on to genre selection, and the name is saved in prefs.
			SignIn("Ivan", "1234");
			string name = NS_AUTHORIZATION.Authorization.GetRegisteredName();
			Assert.Matches("^Ivan[0-9]+$", name);
			Assert.True(Shows("label", "<color=#36906C>" + name + "</color>\\nYour password <color=#36906C>1234</color>"));
			Assert.Contains("scene genreSeletion", Run("click 10 10", "frames 2"));
			Assert.Equal(name, PlayerPrefs.GetString("AuthorizationAPI_name", ""));

			// On the next boot the saved name is shown without the OK button, and Return
			// continues.
			Load("boot", 4);
			Assert.False(Shows("button", "OK"));
			Assert.True(Shows("label", name));
			Assert.Contains("scene genreSeletion", Run("key Return", "frames 2"));

			// Signing in with the password "abc" shows the error and saves no name.
			SignIn("Petr", "abc");
			Assert.True(Shows("label", "An error has occurred"));
			Assert.Equal("", PlayerPrefs.GetString("AuthorizationAPI_name", ""));
		}

		static void Poll(System.Func<bool> until)
		{
			// Runs at most 60 rounds of a 100 ms sleep plus one frame, so it gives up after about
			// 6 seconds and leaves the caller's assertion to fail.
			for (int i = 0; i < 60 && !until(); i++)
			{
				Thread.Sleep(100);
				Run("frames 1");
			}
		}

		[Fact]
		public void ChatSendsWhatTheKeyboardConfirmsAndShowsMessagesComingBack()
		{
			Join();
			Run("post ®News_system text");
			GUI.Record bar = Find("button", "This is chat. Click to write a message.");
			// A drag that starts elsewhere and is released over the chat bar must not open the
			// chat. Only a click opens it and takes control away from the player.
			Run("down 600 300", "move " + (int)(bar.rect.x + 5) + " " + (int)(bar.rect.y + 5), "up", "frames 1");
			Assert.True(CP_PA_W.CP_PA_W_PlayerControll.Instance.CanControl);
			Click("button", "This is chat. Click to write a message.");
			Assert.False(CP_PA_W.CP_PA_W_PlayerControll.Instance.CanControl);
			Click("button", "✉");
			Click("button", "h");
			Click("button", "i");
			Click("button", "OK");
			string me = NS_AUTHORIZATION.Authorization.GetRegisteredName();
			Assert.True(Shows("label", "<color=yellow>" + me + "</color> hi"));
			Run("frames 1");
			WWWForm last = new WWWForm();
			// Fetches the newest message from the server, which must join the game prefix, the
			// sender's name and the text with underscores.
			last.AddField("nextMessageId", new WWW(chatUrl + "GetLastMessageId.php").text);
			Assert.Equal("WingsGame_" + me + "_hi", new WWW(chatUrl + "GetMesageById.php", last).text);

			Poll(() => Shows("label", "system text"));
			Assert.True(Shows("label", "<color=teal>news</color>\\nsystem text"));

			Click("button", "✗");
			Assert.True(CP_PA_W.CP_PA_W_PlayerControll.Instance.CanControl);
		}

		[Fact]
		public void ProcessNewMessageReadsSystemUserAndUnknownFormats()
		{
			// A leading ® marks a system message, whose title is the lowercased part before the
			// first underscore. The rest, including any further underscores, becomes the text.
			ChatWWW.Message system = ChatWWW.ProcessNewMessage("®Fact_text");
			Assert.Equal(ChatWWW.MessageType.INTERESTING_FACT, system.GetMessageType());
			Assert.Equal("fact", system.GetTitle());
			Assert.Equal("text", system.GetMessage());
			// A user message is game_author_text, and the game prefix maps to a bundle id. A ®
			// with no underscore, or a plain message with only one underscore, is an unknown
			// format.
			ChatWWW.Message user = ChatWWW.ProcessNewMessage("Labyrinth_Olga7_hello");
			Assert.Equal(ChatWWW.MessageType.USER_MESSAGE, user.GetMessageType());
			Assert.Equal("Olga7", user.GetAuthor());
			Assert.Equal("com.VelvavelGame.Labyrinth", user.GetBundleId());
			Assert.Equal("hello_world", ChatWWW.ProcessNewMessage("Labyrinth_Olga7_hello_world").GetMessage());
			Assert.Equal("b_c", ChatWWW.ProcessNewMessage("®a_b_c").GetMessage());
			Assert.Equal(ChatWWW.MessageType.UNKNOWN_FORMAT, ChatWWW.ProcessNewMessage("®abc").GetMessageType());
			Assert.Equal(ChatWWW.MessageType.UNKNOWN_FORMAT, ChatWWW.ProcessNewMessage("a_b").GetMessageType());
		}

		static NS_CHAT_WWW.API.Localizator Texts(SystemLanguage language)
		{
			// The language is set only while Init runs, then reset to English so other tests are
			// not affected.
			Application.systemLanguage = language;
			NS_CHAT_WWW.API.Localizator texts = new NS_CHAT_WWW.API.Localizator();
			texts.Init();
			Application.systemLanguage = SystemLanguage.English;
			return texts;
		}

		[Fact]
		public void ChatTextsFollowTheSystemLanguageAndOthersGetEnglish()
		{
			// Vietnamese falls back to the English texts, while Italian, Japanese, Latvian and
			// Norwegian each get their own.
			Assert.Equal(Texts(SystemLanguage.English).GetStrThisIsChat(), Texts(SystemLanguage.Vietnamese).GetStrThisIsChat());
			Assert.Equal(Texts(SystemLanguage.English).GetStrOpenGooglePlay(), Texts(SystemLanguage.Vietnamese).GetStrOpenGooglePlay());
			Assert.Contains("giochi", Texts(SystemLanguage.Italian).GetStrHeIsInOtherGame());
			Assert.NotEqual(Texts(SystemLanguage.Italian).GetStrHeIsInOtherGame(), Texts(SystemLanguage.Japanese).GetStrHeIsInOtherGame());
			Assert.NotEqual(Texts(SystemLanguage.Latvian).GetStrThisIsChat(), Texts(SystemLanguage.Norwegian).GetStrThisIsChat());
		}

		static void Receive(string text)
		{
			// Puts a parsed message straight into the chat singleton's new-message slot without
			// going through the server. The next frame handles it.
			ChatWWW.GetInstance().messageNew = ChatWWW.ProcessNewMessage(text);
			Run("frames 1");
		}

		[Fact]
		public void ChatDropsUnknownFormatsAndItsOwnEchoAndKeepsTheNewest14()
		{
			Join();
			Click("button", "This is chat. Click to write a message.");
			// The screen is made tall enough for every message to be drawn, and its height is
			// restored in the finally block.
			UnityEngine.Screen.height = 3000;
			try
			{
				string me = NS_AUTHORIZATION.Authorization.GetRegisteredName();
				// Of the three m0 messages only Olga's is drawn: the player's own echo and the
				// unknown format are both dropped.
				Receive("Game_Olga_m0");
				Receive("Game_" + me + "_m0");
				Receive("no format");
				Assert.Single(Drawn, r => r.text.EndsWith(" m0"));
				// Sixteen messages from Olga arrive, m0 to m15. Only the newest 14 stay, listed
				// from m15 down to m2.
				for (int i = 1; i <= 15; i++) Receive("Game_Olga_m" + i);
				string[] shown = Drawn.Where(r => r.text.Contains("Olga</color> m")).Select(r => r.text.Substring(r.text.LastIndexOf(' ') + 1)).ToArray();
				Assert.Equal(Enumerable.Range(2, 14).Reverse().Select(i => "m" + i), shown);
			}
			finally
			{
				UnityEngine.Screen.height = 480;
			}
		}
	}
}

// The start: plays Unity's part for the game's scripts. It starts the web backend stand-in, sets the
// device (screen, platform, saved prefs), builds the scenes and prefabs in code, loads the boot scene
// and then reads one command a line.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Example
{
	public static class Host
	{
		public static TextWriter Output = Console.Out;
		public static readonly WebServer.WebBackend Backend = new WebServer.WebBackend();
		static bool started;

		public static void Main()
		{
			Start(Console.Out);
			string line;
			while ((line = Console.ReadLine()) != null && line.Trim() != "quit") Run(line);
		}

		public static void Start(TextWriter output)
		{
			Output = output;
			if (started) return;
			started = true;
			CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			Backend.Version = Environment.GetEnvironmentVariable("GAME_SERVER_VERSION") ?? "3";
			Backend.Start();
			WWW.handler.UseProxy = false;
			WWW.handler.ConnectCallback = async (context, cancel) =>
			{
				Socket socket = new Socket(SocketType.Stream, ProtocolType.Tcp);
				await socket.ConnectAsync(IPAddress.Loopback, context.DnsEndPoint.Port == 443 ? Backend.HttpsPort : Backend.Port, cancel);
				return new NetworkStream(socket, true);
			};
			WWW.handler.SslOptions.CertificateChainPolicy = new X509ChainPolicy { TrustMode = X509ChainTrustMode.CustomRootTrust, RevocationMode = X509RevocationMode.NoCheck };
			WWW.handler.SslOptions.CertificateChainPolicy.CustomTrustStore.Add(Backend.Certificate);
			Screen.width = 800;
			Screen.height = 480;
			Screen.dpi = 160;
			Application.platform = RuntimePlatform.Android;
			Application.version = "3";
			Application.bundleIdentifier = "com.example.WingsGame";
			Application.systemLanguage = SystemLanguage.English;
			PlayerPrefs.path = Environment.GetEnvironmentVariable("GAME_PREFS") ?? "player.prefs";
			Application.logMessageReceived += (text, stack, type) => Output.WriteLine((type == LogType.Error ? "error " : "log ") + text);
			Application.urlOpened += url => Output.WriteLine("url " + url);
			SceneManager.sceneLoaded += scene => Output.WriteLine("scene " + scene.name);
			Scenes.Register();
			SceneManager.LoadScene("boot");
			EngineLoop.RunFrame();
		}

		static void Frames(int n)
		{
			for (int i = 0; i < n; i++) EngineLoop.RunFrame();
		}

		public static GameObject FindAny(string name)
		{
			return EngineLoop.Objects.FirstOrDefault(g => g.name == name);
		}

		public static void Run(string line)
		{
			string[] a = line.Trim().Split(' ');
			string rest = line.Trim().Length > a[0].Length ? line.Trim().Substring(a[0].Length + 1) : string.Empty;
			switch (a[0])
			{
				case "frames": Frames(int.Parse(a[1])); break;
				case "click": Input.PointerDown(float.Parse(a[1]), float.Parse(a[2])); Frames(1); Input.PointerUp(); Frames(1); break;
				case "down": Input.PointerDown(float.Parse(a[1]), float.Parse(a[2])); break;
				case "move": Input.PointerMove(float.Parse(a[1]), float.Parse(a[2])); break;
				case "up": Input.PointerUp(); break;
				case "key": Input.KeyDown(Key(a[1])); Frames(1); Input.KeyUp(Key(a[1])); Frames(1); break;
				case "keydown": Input.KeyDown(Key(a[1])); break;
				case "keyup": Input.KeyUp(Key(a[1])); break;
				case "type": Input.Type(rest); Frames(1); break;
				case "tap":
					GameObject tapped = GameObject.Find(rest);
					if (tapped == null) Output.WriteLine("error no " + rest); else tapped.SendMessage("OnMouseDown", null);
					break;
				case "enter": Touch(rest, "OnTriggerEnter", false); break;
				case "exit": Touch(rest, "OnCollisionExit", true); break;
				case "focus":
					EngineLoop.SendToAll("OnApplicationFocus", a[1] == "on");
					EngineLoop.SendToAll("OnApplicationPause", a[1] != "on");
					break;
				case "net": PhotonNetwork.connectFails = a[1] == "off"; break;
				case "room": PhotonNetwork.AddRoom(a[1], int.Parse(a[2])); break;
				case "mirror": PhotonNetwork.SetMirror(a[1] == "on"); break;
				case "load": SceneManager.LoadScene(rest); Frames(1); break;
				case "post": Post(rest); break;
				case "screen": foreach (GUI.Record r in GUI.Records) Output.WriteLine(r.ToString()); break;
				case "show": Show(rest); break;
				case "prefs": foreach (var p in PlayerPrefs.All) Output.WriteLine(p.Key + "=" + p.Value); break;
				case "": break;
				default: Output.WriteLine("error unknown command " + a[0]); break;
			}
		}

		static KeyCode Key(string name) { return (KeyCode)Enum.Parse(typeof(KeyCode), name); }

		/// <summary>The Player object enters NAME's trigger, or leaves its collision.</summary>
		static void Touch(string name, string message, bool asCollision)
		{
			GameObject target = GameObject.Find(name);
			GameObject player = GameObject.Find("Player");
			if (target == null || player == null) { Output.WriteLine("error no " + (target == null ? name : "Player")); return; }
			Collider own = target.GetComponent<Collider>();
			if (own != null && !own.enabled) return;
			Collider playerCollider = player.GetComponent<Collider>();
			target.SendMessage(message, asCollision ? new Collision { collider = playerCollider } : (object)playerCollider);
		}

		/// <summary>Another device sends text as it is to the chat.</summary>
		static void Post(string text)
		{
			WWWForm form = new WWWForm();
			form.AddField("message", text);
			new WWW("http://chat-server.example/Unity/Global%20chat/SendMessage.php", form);
		}

		/// <summary>NAME, or a path of names: the first object of the first name, then its children.</summary>
		static void Show(string name)
		{
			string[] path = name.Split('/');
			GameObject go = FindAny(path[0]);
			for (int i = 1; i < path.Length && go != null; i++)
			{
				Transform child = go.transform.FindChild(path[i]);
				go = child == null ? null : child.gameObject;
			}
			if (go == null) { Output.WriteLine("error no " + name); return; }
			TextMesh textMesh = go.GetComponent<TextMesh>();
			Output.WriteLine(name + (go.activeInHierarchy ? " active" : " inactive") + " pos " + go.transform.position + " euler " + go.transform.eulerAngles + " scale " + go.transform.localScale.ToString("F4") + (textMesh == null ? string.Empty : " text " + textMesh.text));
		}
	}
}

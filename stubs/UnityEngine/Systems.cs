// Stand-in for the Unity engine: time, screen, input, saved prefs, resources, the application, scenes,
// logging and WWW. Values that a device gives Unity are set here by the host.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>
		/// Unity's Time.deltaTime is read-only and measured each frame. Here it is a settable
		/// field, 0.02 s unless the host changes it, and Advance adds it to time on every step.
		/// </summary>
		public static float deltaTime = 0.02f;
		public static float time;
		public static int frameCount;
		internal static void Advance() { time += deltaTime; frameCount++; }
	}

	public static class Screen
	{
		public static int width = 800, height = 480;
		public static float dpi = 160f;
	}

	public enum KeyCode
	{
		None, Backspace, Return, Escape, Space, Delete, LeftShift, RightArrow, LeftArrow, UpArrow, DownArrow,
		Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z
	}

	public struct Touch
	{
		public Vector2 position, deltaPosition;
		public float deltaTime;
	}

	public class Gyroscope
	{
		public bool enabled;
	}

	public static class TouchScreenKeyboard
	{
		public static bool visible;
	}

	/// <summary>Keys down, held and up per frame, typed text, and one pointer seen as mouse button 0 and as one touch.</summary>
	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		static bool pointerHeld, pointerDown, pointerUp;
		static Vector2 pointer, delta, press;
		public static string inputString = string.Empty;
		public static readonly Gyroscope gyro = new Gyroscope();

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
		/// <summary>
		/// Only button 0, the single pointer, is ever pressed here. Unity also reports buttons 1
		/// and 2.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && pointerHeld; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && pointerDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && pointerUp; }
		public static Vector3 mousePosition { get { return new Vector3(pointer.x, Screen.height - pointer.y, 0); } }

		public static Touch[] touches
		{
			get
			{
				if (!pointerHeld) return new Touch[0];
				return new[] { new Touch { position = new Vector2(pointer.x, Screen.height - pointer.y), deltaPosition = new Vector2(delta.x, -delta.y), deltaTime = Time.deltaTime } };
			}
		}

		/// <summary>
		/// Every other axis gives 0 here, Horizontal and Vertical included. Unity reads those from
		/// its input settings and throws for an axis that is not set up.
		/// </summary>
		public static float GetAxis(string axis)
		{
			if (axis == "Mouse X") return delta.x;
			if (axis == "Mouse Y") return -delta.y;
			return 0f;
		}

		/// <summary>Host side: the pointer in GUI coordinates, top-left origin.</summary>
		public static Vector2 PointerGui { get { return pointer; } }
		/// <summary>Host side: where the pointer went down, in GUI coordinates.</summary>
		public static Vector2 PressGui { get { return press; } }

		public static void KeyDown(KeyCode key) { if (held.Add(key)) down.Add(key); }
		public static void KeyUp(KeyCode key) { if (held.Remove(key)) up.Add(key); }
		public static void Type(string text) { inputString += text; }
		public static void PointerDown(float x, float y) { press = pointer = new Vector2(x, y); pointerHeld = pointerDown = true; }
		public static void PointerMove(float x, float y) { delta = new Vector2(delta.x + x - pointer.x, delta.y + y - pointer.y); pointer = new Vector2(x, y); }
		public static void PointerUp() { if (pointerHeld) { pointerHeld = false; pointerUp = true; } }

		internal static void EndFrame()
		{
			down.Clear();
			up.Clear();
			pointerDown = pointerUp = false;
			delta = new Vector2(0, 0);
			inputString = string.Empty;
		}
	}

	/// <summary>Kept in the file that path names, so a sign-in survives a restart.</summary>
	public static class PlayerPrefs
	{
		static string file;
		static readonly Dictionary<string, string> values = new Dictionary<string, string>();

		public static string path
		{
			get { return file; }
			set
			{
				file = value;
				values.Clear();
				if (File.Exists(file))
					foreach (string line in File.ReadAllLines(file))
					{
						int eq = line.IndexOf('=');
						if (eq > 0) values[Uri.UnescapeDataString(line.Substring(0, eq))] = Uri.UnescapeDataString(line.Substring(eq + 1));
					}
			}
		}

		public static IEnumerable<KeyValuePair<string, string>> All { get { return values; } }

		static void Save()
		{
			if (file != null) File.WriteAllLines(file, values.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value)));
		}

		/// <summary>
		/// Each SetString, SetInt, SetFloat and DeleteAll rewrites the whole file at once. Unity
		/// keeps changes until PlayerPrefs.Save or quit.
		/// </summary>
		static void Set(string key, string value) { values[key] = value; Save(); }

		public static void SetString(string key, string value) { Set(key, value); }
		public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetFloat(string key, float value) { Set(key, value.ToString("R", CultureInfo.InvariantCulture)); }
		public static string GetString(string key, string defaultValue) { string v; return values.TryGetValue(key, out v) ? v : defaultValue; }

		public static int GetInt(string key, int defaultValue)
		{
			int v;
			return int.TryParse(GetString(key, null), NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : defaultValue;
		}

		public static float GetFloat(string key, float defaultValue)
		{
			float v;
			return float.TryParse(GetString(key, null), NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : defaultValue;
		}

		public static void DeleteAll() { values.Clear(); Save(); }
	}

	/// <summary>Prefabs the host registered under a path, else root/path.png as a Texture2D.</summary>
	public static class Resources
	{
		public static string root = Path.Combine(AppContext.BaseDirectory, "Resources");
		static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

		public static void AddPrefab(string path, GameObject prefab) { prefabs[path] = EngineLoop.MakePrefab(prefab); }

		public static Object Load(string path)
		{
			GameObject prefab;
			if (prefabs.TryGetValue(path, out prefab)) return prefab;
			string file = Path.Combine(root, path + ".png");
			if (!File.Exists(file)) return null;
			// Only the width and height are read, big-endian from bytes 16 to 23 of the PNG
			// header. The texture gets no pixels, whereas Unity's Resources.Load imports the image
			// itself.
			byte[] head = new byte[24];
			using (FileStream s = File.OpenRead(file)) s.ReadExactly(head, 0, 24);
			int w = head[16] << 24 | head[17] << 16 | head[18] << 8 | head[19];
			int h = head[20] << 24 | head[21] << 16 | head[22] << 8 | head[23];
			return new Texture2D(w, h) { name = Path.GetFileName(path) };
		}
	}

	public enum RuntimePlatform { WindowsEditor, Android }

	public enum SystemLanguage
	{
		Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian,
		Faroese, Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian, Italian, Japanese, Korean,
		Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian,
		Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown
	}

	public enum LogType { Error, Log }

	public static class Application
	{
		public static string version = "1";
		public static string bundleIdentifier = "com.example.game";
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static SystemLanguage systemLanguage = SystemLanguage.Russian;
		public static string loadedLevelName { get { return SceneManagement.SceneManager.GetActiveScene().name; } }

		public delegate void LogCallback(string condition, string stackTrace, LogType type);
		public static event LogCallback logMessageReceived;
		public static event Action<string> urlOpened;

		/// <summary>
		/// No browser opens here; the URL only reaches urlOpened listeners, unlike Unity.
		/// </summary>
		public static void OpenURL(string url) { if (urlOpened != null) urlOpened(url); }

		internal static void Log(object message, LogType type)
		{
			// The stack trace passed to listeners is always empty here, unlike Unity.
			if (logMessageReceived != null) logMessageReceived(message == null ? "Null" : message.ToString(), string.Empty, type);
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Application.Log(message, LogType.Log); }
		public static void LogError(object message) { Application.Log(message, LogType.Error); }
		public static void LogException(Exception e) { Application.Log(e.GetType().Name + ": " + e.Message + " " + e.StackTrace.Split('\n').FirstOrDefault(), LogType.Error); }
		/// <summary>
		/// Draws nothing here, unlike Unity, which draws the line in the scene view.
		/// </summary>
		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
	}

	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
		public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString(CultureInfo.InvariantCulture)); }
	}

	/// <summary>Real HTTP through HttpClient, finished in the constructor: GET, or a form POST. The host sets up its handler.</summary>
	public class WWW : IDisposable
	{
		public static readonly SocketsHttpHandler handler = new SocketsHttpHandler();
		static HttpClient client;
		public string text = string.Empty;
		public string error;

		public WWW(string url) : this(url, null) { }

		public WWW(string url, WWWForm form)
		{
			if (client == null) client = new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(10) };
			try
			{
				HttpResponseMessage response = form == null
					? client.GetAsync(url).GetAwaiter().GetResult()
					: client.PostAsync(url, new FormUrlEncodedContent(form.fields)).GetAwaiter().GetResult();
				string body = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
				if (response.IsSuccessStatusCode) text = body;
				else error = (int)response.StatusCode + " " + response.ReasonPhrase;
			}
			catch (Exception e)
			{
				error = e.Message;
			}
		}

		public void Dispose() { }
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}

	/// <summary>LoadScene destroys the old scene's objects at the end of the frame and runs the builder the host registered.</summary>
	public static class SceneManager
	{
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static string active = string.Empty, pending;
		public static event Action<Scene> sceneLoaded;

		public static void AddScene(string name, Action builder) { builders[name] = builder; }

		public static Scene GetActiveScene() { return new Scene { name = active }; }

		public static void LoadScene(string sceneName)
		{
			if (sceneName != null && builders.ContainsKey(sceneName)) pending = sceneName;
			else Debug.LogError("Scene '" + sceneName + "' couldn't be loaded");
		}

		internal static void LoadPending()
		{
			if (pending == null) return;
			string name = pending;
			pending = null;
			EngineLoop.ClearScene();
			active = name;
			builders[name]();
			if (sceneLoaded != null) sceneLoaded(GetActiveScene());
		}
	}
}

// Stand-in for the Unity engine's immediate-mode GUI: nothing is drawn; each Label, Button, RepeatButton
// and DrawTexture of the frame is recorded for the host. A Button is true on the frame the pointer is
// released inside it after a press that began there, a RepeatButton while the pointer is held inside it.
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace UnityEngine
{
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

	public class RectOffset
	{
		public int left, right, top, bottom;
		public RectOffset() { }
		public RectOffset(int left, int right, int top, int bottom) { this.left = left; this.right = right; this.top = top; this.bottom = bottom; }
	}

	public class GUIStyleState
	{
		public Color textColor = Color.black;
		public Texture2D background;
	}

	public class GUIContent
	{
		public string text;
		public GUIContent(string text) { this.text = text; }
	}

	public class GUIStyle
	{
		public int fontSize;
		public TextAnchor alignment;
		public bool wordWrap, richText;
		public FontStyle fontStyle;
		public RectOffset border = new RectOffset(), padding = new RectOffset(), margin = new RectOffset();
		public GUIStyleState normal = new GUIStyleState(), active = new GUIStyleState(), hover = new GUIStyleState();

		public GUIStyle() { }

		public GUIStyle(GUIStyle other)
		{
			fontSize = other.fontSize;
			alignment = other.alignment;
			wordWrap = other.wordWrap;
			richText = other.richText;
			fontStyle = other.fontStyle;
			border = other.border;
			padding = other.padding;
			margin = other.margin;
			normal = other.normal;
			active = other.active;
			hover = other.hover;
		}

		/// <summary>Wrapped text height: characters half the font size wide, lines 1.2 font sizes high.</summary>
		public float CalcHeight(GUIContent content, float width)
		{
			int size = fontSize > 0 ? fontSize : 13;
			string text = Regex.Replace(content.text ?? string.Empty, "<[^>]*>", string.Empty);
			int perLine = System.Math.Max(1, (int)((width - padding.left - padding.right) / (size * 0.5f)));
			int lines = 0;
			foreach (string paragraph in text.Split('\n'))
			{
				if (!wordWrap) { lines++; continue; }
				int used = 0;
				lines++;
				foreach (string word in paragraph.Split(' '))
				{
					int need = used == 0 ? word.Length : used + 1 + word.Length;
					if (need > perLine && used > 0) { lines++; used = word.Length; }
					else used = need;
					while (used > perLine) { lines++; used -= perLine; }
				}
			}
			return (float)System.Math.Ceiling(lines * size * 1.2f) + padding.top + padding.bottom;
		}
	}

	public class GUISkin : ScriptableObject
	{
		public GUIStyle label = new GUIStyle(), button = new GUIStyle();
	}

	public static class GUI
	{
		public struct Record
		{
			public string kind, text;
			public Rect rect;
			public override string ToString()
			{
				return kind + " " + (int)rect.x + " " + (int)rect.y + " " + (int)rect.width + " " + (int)rect.height + " " + text;
			}
		}

		public static GUISkin skin = new GUISkin();
		public static int depth;
		static List<Record> current = new List<Record>();

		internal static void BeginFrame() { current = new List<Record>(); }

		/// <summary>The calls of the last frame drawn.</summary>
		public static List<Record> Records { get { return current; } }

		static void Add(string kind, Rect rect, string text)
		{
			current.Add(new Record { kind = kind, rect = rect, text = (text ?? string.Empty).Replace("\n", "\\n") });
		}

		static bool PointerInside(Rect rect) { return rect.Contains(Input.PointerGui); }

		public static void Label(Rect position, string text) { Add("label", position, text); }
		public static void Label(Rect position, string text, GUIStyle style) { Add("label", position, text); }

		public static bool Button(Rect position, string text) { return Button(position, text, skin.button); }

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Add("button", position, text);
			return Input.GetMouseButtonUp(0) && PointerInside(position) && position.Contains(Input.PressGui);
		}

		public static bool RepeatButton(Rect position, string text)
		{
			Add("button", position, text);
			return Input.GetMouseButton(0) && PointerInside(position);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Add("texture", position, (object)image == null ? string.Empty : image.name);
		}
	}
}

namespace UnityEngine.UI
{
	// The namespace alone: WingsManager imports it and uses nothing of it.
	static class Namespace { }
}

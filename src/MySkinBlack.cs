using UnityEngine;
using NS_AUTHORIZATION.API;

/// <summary>
/// Dark skin shared by every screen: the font size follows the screen's dpi, buttons answer the
/// pointer for the frame they are drawn in.
/// </summary>
public class MySkinBlack
{
	public enum TouchPhaseMy { Began, Stationary, Nothing }

	public enum EnButtonReaction { RELEASE, NOTHING }

	private static MySkinBlack instance;
	private SkinMy skinMy;
	private GUISkin skin;

	public static MySkinBlack I()
	{
		if (instance == null)
		{
			instance = new MySkinBlack();
		}
		return instance;
	}

	public void ApplySkin()
	{
		GUI.skin = Skin();
	}

	private GUISkin Skin()
	{
		if (skin == null)
		{
			skinMy = new SkinMy();
			skin = skinMy.Get();
			float dpi = Screen.dpi;
			if (dpi == 0f)
			{
				dpi = 160f;
			}
			int fontSizePx = (int)(GlobalGameVars.Get_fontSizeDefaultMM() * dpi / 25.4f);
			skin.label.fontSize = fontSizePx;
			skin.button.fontSize = fontSizePx;
		}
		return skin;
	}

	private GUIStyle Style(bool isButton, TextAnchor inAnchor, bool inWordWrap)
	{
		GUIStyle style = new GUIStyle(isButton ? Skin().button : Skin().label);
		style.alignment = inAnchor;
		style.wordWrap = inWordWrap;
		style.richText = true;
		return style;
	}

	private EnButtonReaction Reaction(bool isReleased)
	{
		return isReleased ? EnButtonReaction.RELEASE : EnButtonReaction.NOTHING;
	}

	public void BackgroundDraw(Rect inRect)
	{
		Skin();
		GUI.DrawTexture(inRect, skinMy.txBackground);
	}

	public void TextDraw(Rect inRect, string inText, TextAnchor inAnchor, bool inWordWrap)
	{
		GUI.Label(inRect, inText, Style(false, inAnchor, inWordWrap));
	}

	public int TextCalcHeight(string inText, int inWidth)
	{
		return (int)Style(false, TextAnchor.UpperLeft, true).CalcHeight(new GUIContent(inText), inWidth);
	}

	public EnButtonReaction ButtonLongtext(Rect inRect, string inText, TextAnchor inAnchor, bool inWordWrap)
	{
		return Reaction(GUI.Button(inRect, inText, Style(true, inAnchor, inWordWrap)));
	}

	public int ButtonLongtextCalcHeight(string inText, int inWidth)
	{
		return (int)Style(true, TextAnchor.MiddleCenter, true).CalcHeight(new GUIContent(inText), inWidth);
	}

	public EnButtonReaction ButtonRect(Rect inRect, string inText, FontStyle inFontStyle)
	{
		GUIStyle style = Style(true, TextAnchor.MiddleCenter, false);
		style.fontStyle = inFontStyle;
		return Reaction(GUI.Button(inRect, inText, style));
	}

	/// <summary>
	/// Began on the press inside the rect, Stationary while it is held there, Nothing otherwise. A
	/// null texture draws the button without its picture.
	/// </summary>
	public TouchPhaseMy ButtonRect(Rect inRect, Texture2D inTexture)
	{
		bool inside = inRect.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		TouchPhaseMy phase = TouchPhaseMy.Nothing;
		if (inside && Input.GetMouseButtonDown(0))
		{
			phase = TouchPhaseMy.Began;
		}
		else if (inside && Input.GetMouseButton(0))
		{
			phase = TouchPhaseMy.Stationary;
		}

		Texture2D background = ResourcesPickture.GetInstance().Get_button_normal();
		if (phase != TouchPhaseMy.Nothing)
		{
			background = ResourcesPickture.GetInstance().Get_button_pressd_effect();
		}
		if (background != null)
		{
			GUI.DrawTexture(inRect, background);
		}
		if (inTexture != null)
		{
			GUI.DrawTexture(inRect, inTexture);
		}
		return phase;
	}

	public void ButtonIncativeDraw(Rect inRect, string inText)
	{
		GUI.DrawTexture(inRect, GUImyBackgroundsGenerated.GetWhiteTranparence0_7());
		TextDraw(inRect, inText, TextAnchor.MiddleCenter, true);
	}
}

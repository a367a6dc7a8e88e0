/*
 * Draws a translucent strip along the bottom of the screen with four hold-down buttons that move
 * this object along world Z and X at moveSpeed units per second. Start records the static instance
 * and sizes the buttons from screen percentages. OnGUI_My is not Unity's OnGUI, so some other code
 * must call it during a GUI pass, and only after Start.
 */
using UnityEngine;
using NS_AUTHORIZATION.API;

public class CameraControll : MonoBehaviour
{
	private static CameraControll instance;
	
	[SerializeField]
	private int moveSpeed = 100;

	private Texture2D texture;
	private Vector3 currentVelocity;

	private int buttonsSize;
	private int padding;
	
	public static CameraControll getI()
	{
		return instance;
	}

	private void InitVarInStart()
	{
		buttonsSize = ScreenPersentage.PersentToPX(17f);
		padding = ScreenPersentage.PersentToPX(4f);
	}

	void Start()
	{
		instance = this;
		InitVarInStart();

		// A 1x1 white pixel at 30% alpha, which DrawTexture stretches into the backdrop.
		texture = new Texture2D(1, 1, TextureFormat.ARGB32, false);
		texture.SetPixel(0, 0, new Color(1f, 1f, 1f, 0.3f));
		texture.Apply();
	}

	public void OnGUI_My()
	{
		MySkinBlack.I().ApplySkin();
		
		// With height 1000, buttonsSize 170 and padding 40, buttonsTop is 820 and the backdrop
		// spans from 810 to 1000.
		int buttonsTop = (Screen.height - buttonsSize - padding / 4);
		
		GUI.DrawTexture(new Rect(0, buttonsTop - padding / 4, Screen.width, Screen.height - buttonsTop + padding / 4), texture);
		
		if (GUI.RepeatButton(new Rect(padding, buttonsTop, buttonsSize, buttonsSize), "UP"))
		{
			this.transform.Translate(0, 0, moveSpeed * Time.deltaTime, Space.World);
		}
		if (GUI.RepeatButton(new Rect(padding * 2 + buttonsSize, buttonsTop, buttonsSize, buttonsSize), "DN"))
		{
			this.transform.Translate(0, 0, -moveSpeed * Time.deltaTime, Space.World);
		}
		if (GUI.RepeatButton(new Rect(Screen.width - buttonsSize * 2 - padding * 2, buttonsTop, buttonsSize, buttonsSize), "LT"))
		{
			this.transform.Translate(-moveSpeed * Time.deltaTime, 0, 0, Space.World);
		}
		if (GUI.RepeatButton(new Rect(Screen.width - buttonsSize - padding, buttonsTop, buttonsSize, buttonsSize), "RT"))
		{
			this.transform.Translate(moveSpeed * Time.deltaTime, 0, 0, Space.World);
		}
	}
}

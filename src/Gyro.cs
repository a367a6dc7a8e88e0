using UnityEngine;

/// <summary>
/// A button that switches the gyroscope on and off.
/// </summary>
public class Gyro
{
	private static Gyro instance;

	public static Gyro getInstance()
	{
		if (instance == null)
		{
			instance = new Gyro();
		}
		return instance;
	}

	public void GUI_Button(Rect inRect)
	{
		string text = Input.gyro.enabled ? "Gyro ON" : "Gyro OFF";
		if (MySkinBlack.I().ButtonRect(inRect, text, FontStyle.Normal) == MySkinBlack.EnButtonReaction.RELEASE)
		{
			Input.gyro.enabled = !Input.gyro.enabled;
		}
	}
}

/*
 * GetNext returns a random entry from a fixed set of dark and primary colors; the int form of
 * Random.Range excludes its maximum, so the index stays in range.
 */
using UnityEngine;

public class RandomVisibleOnWhiteColors {
	static Color[] colors = new Color[] {
		Color.black, Color.blue, Color.red,
		new Color (0f,0.2f,0f), new Color (0f,0.5f,0f), new Color (0.2f,0f,0f), new Color (0.5f,0f,0f), new Color (0f,0f,0.2f), new Color (0f,0f,0.5f)		
	};
	static int curentIndex = 0;

	public static Color GetNext () {
		return colors [Random.Range (0, colors.Length)];
	}

}

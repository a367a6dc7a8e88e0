/*
 * Moves a color toward a random target by one step per call, at colorChangeSpeed per second per
 * channel, and picks a new target once all three channels arrive. Callers keep the returned color
 * and pass it back on the next call. Init has to run before the first UpdateMy.
 */
using UnityEngine;

public class ColorChangeSmooth {
	public float colorChangeSpeed = 0.01f;
	Color destinationSkyColor;
	int counterNeedNewDestinationColor = 0;
	public void Init () {
		GeterateDestinationColor ();
	}
	public Color UpdateMy (Color inCurentColor) {
		counterNeedNewDestinationColor = 0;
		Color returnColor = new Color (
			ChangeFloatColorSlow (inCurentColor.r, destinationSkyColor.r),
			ChangeFloatColorSlow (inCurentColor.g, destinationSkyColor.g),
			ChangeFloatColorSlow (inCurentColor.b, destinationSkyColor.b), 1
			);	
		// Each channel that ChangeFloatColorSlow finds within one step of its target adds one to
		// the counter, so 3 means r, g and b have all arrived.
		if (counterNeedNewDestinationColor == 3) {
			GeterateDestinationColor ();	
		}
		return returnColor;
	}
	void GeterateDestinationColor () {
		destinationSkyColor = new Color (
			GetRandomColor0_1f(),
			GetRandomColor0_1f(),
			GetRandomColor0_1f(), 1
			);
		// Rerolls while red is below 0.4, blue is below 0.5 and green is above 0; for example
		// (0.3, 0.7, 0.2) is rejected and (0.5, 0.7, 0.2) is kept.
		while (destinationSkyColor.r < 0.4f && destinationSkyColor.g > 0.0f && destinationSkyColor.b < 0.5f) {
			destinationSkyColor = new Color(
				GetRandomColor0_1f(),
				GetRandomColor0_1f(),
				GetRandomColor0_1f(), 1);
		}
	}
	float GetRandomColor0_1f() {
		return Random.Range (0f, 1f);
	}
	float ChangeFloatColorSlow (float inColor, float destinationColor) {
		float returnFloat = 0f;
		// With speed 0.01 and deltaTime 0.02 the step is 0.0002; a channel within that distance of
		// its target is left as it is and counted as arrived, so it never overshoots back and
		// forth.
		if (inColor > destinationColor + colorChangeSpeed * Time.deltaTime) {
			returnFloat = inColor - colorChangeSpeed * Time.deltaTime;
		} else {
			if (inColor < destinationColor - colorChangeSpeed * Time.deltaTime) {
				returnFloat = inColor + colorChangeSpeed * Time.deltaTime;
			} else {
				returnFloat = inColor;
				counterNeedNewDestinationColor ++;
			}
		}
		return returnFloat;
	}
}

/*
 * Drifts the attached camera's background color toward random targets, one small step per channel
 * per frame, and picks a new target when all three channels arrive. In scenes listed in
 * destroyClassInScenes it sets the camera to defaultCameraColor and removes itself. The stepping
 * and target rules match ColorChangeSmooth, but here the current color is kept on the camera.
 */
using UnityEngine;

public class RandomSlowChangeSkyColor : MonoBehaviour {
	Color destinationSkyColor;
	int counterNeedNewDestinationColor = 0;
	private float colorChangeSpeed = 0.01f;
	[SerializeField]
	private Color defaultCameraColor;
	[SerializeField]
	private string[] destroyClassInScenes;
	Camera cameraMy;
	void Start () {
		cameraMy = GetComponent<Camera> ();
		for (int i = 0; i < destroyClassInScenes.Length; i++) {
			if (Application.loadedLevelName == destroyClassInScenes [i]) {
				cameraMy.backgroundColor = defaultCameraColor;
				// Destroy does not end Start, so the loop and the target generation below still
				// run.
				Destroy (this);		
			}		
		}
		GeterateDestinationColor ();
	}
	void Update () {
		// The counter is reset every frame so it counts only this frame's three channel checks;
		// alpha is forced to 1.
		counterNeedNewDestinationColor = 0;
		Color curentColor = cameraMy.backgroundColor;
		cameraMy.backgroundColor = new Color (
			ChangeFloatColorSlow (curentColor.r, destinationSkyColor.r),
			ChangeFloatColorSlow (curentColor.g, destinationSkyColor.g),
			ChangeFloatColorSlow (curentColor.b, destinationSkyColor.b), 1);
		if (counterNeedNewDestinationColor == 3) {
			GeterateDestinationColor ();
		}
	}
	void GeterateDestinationColor () {
		destinationSkyColor = new Color (
			GetRandomColor0_1f(),
			GetRandomColor0_1f(),
			GetRandomColor0_1f(), 1
			);
		// Rerolls while red is below 0.4, green is above 0 and blue is below 0.5.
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
		// The step is colorChangeSpeed * deltaTime, which is 0.01 per second per channel, so a
		// full change from 0 to 1 takes about 100 seconds.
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

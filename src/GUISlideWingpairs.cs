/*
 * Advances WingsManager to the next wing pair each time the right arrow key is pressed.
 */
using UnityEngine;

public class GUISlideWingpairs : MonoBehaviour {
	void Start () {
	}

	void Update () {
		if (Input.GetKeyDown (KeyCode.RightArrow)) {
			WingsManager.Instance.NextWingpair();
		}
	}
}

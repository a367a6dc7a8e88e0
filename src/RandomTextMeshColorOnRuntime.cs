/*
 * Tints textMesh with smoothly changing random colors from ColorChangeSmooth at speed 0.5,
 * starting from white, and logs each frame's color.
 */
using UnityEngine;

public class RandomTextMeshColorOnRuntime : MonoBehaviour {
	[SerializeField]TextMesh textMesh;
	ColorChangeSmooth colorChangeSmooth = new ColorChangeSmooth();
	Color curentColor = Color.white;
	void Start () {
		colorChangeSmooth.Init ();
		colorChangeSmooth.colorChangeSpeed = 0.5f;
	}
	void Update() {
		curentColor = colorChangeSmooth.UpdateMy (curentColor);
		Debug.Log (curentColor);
		textMesh.color = curentColor;
	}
}

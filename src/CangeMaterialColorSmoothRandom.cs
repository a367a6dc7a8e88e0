/*
 * Each frame steps a color toward random targets through ColorChangeSmooth and assigns it to every
 * material in mat, recopying speed so Inspector edits apply live.
 */
using UnityEngine;

public class CangeMaterialColorSmoothRandom : MonoBehaviour {
	ColorChangeSmooth colorChangeSmooth = new ColorChangeSmooth();
	public float speed = 0.5f;
	public Material[] mat = new Material[1];
	Color curentColor = Color.white;
	void Start () {
		colorChangeSmooth.Init ();
	}
	void Update() {
		colorChangeSmooth.colorChangeSpeed = speed;
		curentColor = colorChangeSmooth.UpdateMy (curentColor);
		for(int i = 0; i<mat.Length;i++){
			mat[i].color = curentColor;
		}
	}
}

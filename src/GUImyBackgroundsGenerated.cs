/*
 * Builds three 1x1 white textures with alpha 0.7, 0.8 and 0.9 on the first call to any getter.
 * Every later call returns the same textures.
 */
using UnityEngine;
public static class GUImyBackgroundsGenerated {
	private static bool wasInited = false;
	private static Texture2D whiteTranparence0_7 = null;
	public static Texture2D GetWhiteTranparence0_7 () {
		Init ();
		return whiteTranparence0_7;
	}
	static Texture2D whiteTranparence0_8;
	public static Texture2D GetWhiteTranparence0_8 () {
		Init ();
		return whiteTranparence0_8;
	}
	static Texture2D whiteTranparence0_9;
	public static Texture2D GetWhiteTranparence0_9 () {
		Init ();
		return whiteTranparence0_9;
	}
	private static void Init () {
		if (!wasInited) {
			GenerateBackground (new Color(1f,1f,1f,0.7f), out whiteTranparence0_7);
			GenerateBackground (new Color(1f,1f,1f,0.8f), out whiteTranparence0_8);
			GenerateBackground (new Color(1f,1f,1f,0.9f), out whiteTranparence0_9);
			wasInited = true;
		}
	}
	private static void GenerateBackground (Color inColor, out Texture2D inTexture2D){
		inTexture2D = new Texture2D(1,1,TextureFormat.ARGB32, false);
		inTexture2D.SetPixel(0,0,inColor);
		// Apply uploads the SetPixel change to the GPU; without it the texture would keep its
		// initial contents.
		inTexture2D.Apply();
	}
}

/*
 * Holds global settings: the font size read through Get_fontSizeDefaultMM, the online-mode flag
 * set by the mode screen, and scene names read by index.
 */
using UnityEngine;

public static class GlobalGameVars {
	private static float fontSizeDefaultMM = 3;

	public static bool IsOnlineMode = true;

	private static string[] DisableWingsOnScenes = new string[]{"scene_0"};

	public static float Get_fontSizeDefaultMM() {
		return fontSizeDefaultMM;
	}
	public static string GetDisableWingsOnScenesByIndex(int inIndex){
		// No bounds check is made; inIndex must be below GetDisableWingsOnScenesLenght().
		return DisableWingsOnScenes[inIndex];
	}
	public static int GetDisableWingsOnScenesLenght(){
		return DisableWingsOnScenes.Length;
	}
}

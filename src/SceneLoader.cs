using UnityEngine;
using UnityEngine.SceneManagement;

public static class SceneLoader
{
	public static void LoadScene(string inSceneName)
	{
		SceneManager.LoadScene(inSceneName);
	}

	public static void DrawLoadScreen()
	{
		Rect rect = new Rect(0, 0, Screen.width, Screen.height);
		MySkinBlack.I().BackgroundDraw(rect);
		MySkinBlack.I().TextDraw(rect, Localizator.I().GetStrLoading(), TextAnchor.MiddleCenter, true);
	}
}

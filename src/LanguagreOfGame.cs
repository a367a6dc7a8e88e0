using UnityEngine;

public static class LanguagreOfGame
{
	public static SystemLanguage Get()
	{
		return Application.systemLanguage;
	}
}

/*
 * Maps Unity SystemLanguage values to two-letter codes and picks the device's code once, in the
 * static constructor. The Chinese variants share "zh", and Unknown maps to "en".
 */
using UnityEngine;
using System.Collections.Generic;

public class LanguargeCode
{
	/// <summary>
	/// Changes made to this public table after the static constructor has run do not alter
	/// countryCodeCurent.
	/// </summary>
	public static  Dictionary<SystemLanguage, string> dictCountryCodes = new Dictionary<SystemLanguage, string>()
	{
		{SystemLanguage.Afrikaans,"af"},{SystemLanguage.Arabic,"ar"},
		{SystemLanguage.Basque,"eu"},{SystemLanguage.Belarusian,"be"},
		{SystemLanguage.Bulgarian,"bg"},{SystemLanguage.Catalan,"ca"},
		{SystemLanguage.Chinese,"zh"},{SystemLanguage.Czech,"cs"},
		{SystemLanguage.ChineseSimplified,"zh"},{SystemLanguage.ChineseTraditional,"zh"},
		{SystemLanguage.Danish,"da"},{SystemLanguage.Dutch,"nl"},
		{SystemLanguage.English,"en"},{SystemLanguage.Estonian,"et"},
		{SystemLanguage.Faroese,"fo"},{SystemLanguage.Finnish,"fi"},
		{SystemLanguage.French,"fr"},{SystemLanguage.German,"de"},
		{SystemLanguage.Greek,"el"},{SystemLanguage.Hebrew,"he"},
		{SystemLanguage.Hungarian,"hu"},{SystemLanguage.Icelandic,"is"},
		{SystemLanguage.Indonesian,"id"},{SystemLanguage.Italian,"it"},
		{SystemLanguage.Japanese,"ja"},{SystemLanguage.Korean,"ko"},
		{SystemLanguage.Latvian,"lv"},{SystemLanguage.Lithuanian,"lt"},
		{SystemLanguage.Norwegian,"no"},{SystemLanguage.Polish,"pl"},
		{SystemLanguage.Portuguese,"pt"},{SystemLanguage.Romanian,"ro"},
		{SystemLanguage.Russian,"ru"},{SystemLanguage.SerboCroatian,"sr"},
		{SystemLanguage.Slovak,"sk"},{SystemLanguage.Slovenian,"sl"},
		{SystemLanguage.Spanish,"es"},{SystemLanguage.Swedish,"sv"},
		{SystemLanguage.Thai,"th"},{SystemLanguage.Turkish,"tr"},
		{SystemLanguage.Ukrainian,"uk"},{SystemLanguage.Vietnamese,"vi"},
		{SystemLanguage.Unknown,"en"},
	};
	
	static string countryCodeCurent;
	static public string GetCurent(){return countryCodeCurent;}
	/// <summary>
	/// Field initializers run before this body, so the table is filled when the lookup happens, and
	/// the body runs once, before the first static member access.
	/// </summary>
	static LanguargeCode()
	{
		countryCodeCurent=string.Empty;
		// For a language absent from the table, TryGetValue sets countryCodeCurent to null,
		// overwriting the empty string, and GetCurent then returns null.
		bool result=dictCountryCodes.TryGetValue(Application.systemLanguage, out countryCodeCurent);
		if (result==false)
		{
			Debug.LogError("TryGetValue == false");
		}
	}
}

// A small working replacement for the PlayerPrefsX script: a string array kept in PlayerPrefs.
using UnityEngine;

public static class PlayerPrefsX
{
	public static void SetStringArray(string key, string[] stringArray) => PlayerPrefs.SetString(key, string.Join("\n", stringArray));
}

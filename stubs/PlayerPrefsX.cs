// Replacement of the PlayerPrefsX helper: a bool is stored as the int 1 in PlayerPrefs.
using UnityEngine;

public static class PlayerPrefsX
{
	public static bool GetBool (string name)
	{
		return PlayerPrefs.GetInt (name) == 1;
	}
}

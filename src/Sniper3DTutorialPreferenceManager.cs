using UnityEngine;

/// <summary>
/// The tutorials' preferences, kept in PlayerPrefs.
/// </summary>
public class Sniper3DTutorialPreferenceManager {
	public static bool GetHasBeenThroughGamePlayTutorial ()
	{
		return PlayerPrefs.GetInt ("HasBeenThroughGamePlayTutorial") == 1;
	}
}

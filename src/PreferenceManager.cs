using UnityEngine;

/// <summary>
/// The player's preferences, kept in PlayerPrefs.
/// </summary>
public class PreferenceManager {
	public static bool AdsRemoved
	{
		get { return PlayerPrefs.GetInt ("AdsRemoved") == 1; }
		set { PlayerPrefs.SetInt ("AdsRemoved", value ? 1 : 0); }
	}

	/// <summary>
	/// The latest level reached, 1 when none is kept.
	/// </summary>
	public static int getLatestLevel ()
	{
		return PlayerPrefs.GetInt ("LatestLevel", 1);
	}
}

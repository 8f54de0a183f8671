using UnityEngine;

/// <summary>
/// Switches between the game's screens; Target is the screen being switched to.
/// </summary>
public class SwitchScreenScript : MonoBehaviour {
	public static string Target = "Menu";
}

using UnityEngine;

/// <summary>
/// The level-up screen.
/// </summary>
public class LevelUpScript : MonoBehaviour {
	public void GetLevelUpPanel ()
	{
		MainMenuManager.Instance.OnLevelUpScreen ();
	}
}

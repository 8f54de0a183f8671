using UnityEngine;

/// <summary>
/// The game modes screen.
/// </summary>
public class GameModes : MonoBehaviour {
	/// <summary>
	/// The episode button: opens that episode's levels.
	/// </summary>
	public void OnEpisode (int EpisodeNo)
	{
		MainMenuManager.Instance.OnEpisode (EpisodeNo);
	}
}

using UnityEngine;

/// <summary>
/// A screen that slides between the positions of an array: 0 is on screen and 1 off screen.
/// </summary>
public class AnimateTweenUsingPositionArray : MonoBehaviour {
	public Vector3[]	positions;
	public float		time = 0.5f;

	public void InAnimation ()
	{
		MoveToPostion (0, true, time);
	}

	public void OutAnimation ()
	{
		MoveToPostion (1, false, time);
	}

	/// <summary>
	/// Slides the screen to positions[index], then shows or hides it.
	/// </summary>
	public void MoveToPostion (int index, bool shown, float time)
	{
		gameObject.SetActive (true);
		LeanTween.moveLocal (gameObject, positions[index], time).setOnComplete (() => gameObject.SetActive (shown));
	}
}

using UnityEngine;

/// <summary>
/// Base of the scene's single objects: Instance is the scene's object of type T.
/// </summary>
public class SingeltonBase<T> : MonoBehaviour where T : MonoBehaviour {
	public static T Instance
	{
		get { return FindObjectOfType<T> (); }
	}
}

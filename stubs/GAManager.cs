// Stand-in for the analytics service: a design event is logged, not sent.
using UnityEngine;

public class GAManager : SingeltonBase<GAManager> {
	public void LogDesignEvent (string eventName)
	{
		Debug.Log ("GA design event: " + eventName);
	}
}

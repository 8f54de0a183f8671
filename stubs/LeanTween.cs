// Stand-in for LeanTween, the outside tweening library: a tween sets its end value at once and
// runs its completion; a ping-pong loop keeps its end value and never completes.
using System;
using UnityEngine;

public class LTDescr {
	bool loopPingPong;

	public LTDescr setLoopPingPong ()
	{
		loopPingPong = true;
		return this;
	}

	public LTDescr setOnComplete (Action onComplete)
	{
		if (!loopPingPong)
			onComplete ();
		return this;
	}
}

public class LeanTween {
	public static LTDescr scale (GameObject gameObject, Vector3 to, float time)
	{
		gameObject.transform.localScale = to;
		return new LTDescr ();
	}

	public static LTDescr moveLocal (GameObject gameObject, Vector3 to, float time)
	{
		gameObject.transform.localPosition = to;
		return new LTDescr ();
	}
}

// Stand-in for the Tapdaq ad SDK and its glue, a service: each call logs what it was asked, nothing more.
using UnityEngine;

public class TapdaqManager {
	public static TapdaqManager Intance = new TapdaqManager ();

	public void LoadVideo ()
	{
		Debug.Log ("Tapdaq LoadVideo");
	}

	public void LoadInterstitial ()
	{
		Debug.Log ("Tapdaq LoadInterstitial");
	}

	public void ShowVideo ()
	{
		Debug.Log ("Tapdaq ShowVideo");
	}

	public void ShowInterstitial ()
	{
		Debug.Log ("Tapdaq ShowInterstitial");
	}
}

public class TGBTapdaqHandler : MonoBehaviour {
	public void CloseMenuAd ()
	{
		Debug.Log ("Tapdaq CloseMenuAd");
	}
}

/// <summary>
/// The background shown while an ad loads.
/// </summary>
public class TapdaqBGEnablingScript : MonoBehaviour {
}

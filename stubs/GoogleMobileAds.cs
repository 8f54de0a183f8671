// Stand-in for the Google Mobile Ads SDK, a service: the types AdManager names; it serves no ads.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class BannerView {
		public void Show ()
		{
			Debug.Log ("AdMob banner show");
		}

		public void Hide ()
		{
			Debug.Log ("AdMob banner hide");
		}
	}

	public class InterstitialAd {
	}

	public class AdFailedToLoadEventArgs : EventArgs {
		public string Message;
	}
}

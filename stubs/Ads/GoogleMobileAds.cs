// A plain stand-in for the Google Mobile Ads SDK, not the SDK: there is no ad network here. An ad
// loads at once and is used up when shown; showing it prints a line.
using UnityEngine;

namespace GoogleMobileAds.Api {

	public class AdRequest {
		public class Builder {
			public AdRequest Build() {
				return new AdRequest();
			}
		}
	}

	public class InterstitialAd {
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId) {
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request) {
			loaded = true;
		}

		public bool IsLoaded() {
			return loaded;
		}

		public void Show() {
			if (loaded) Debug.Log("AdMob interstitial shown: " + adUnitId);
			loaded = false;
		}

		public void Destroy() {
			loaded = false;
		}
	}
}

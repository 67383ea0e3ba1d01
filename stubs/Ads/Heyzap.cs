// A plain stand-in for the Heyzap SDK's interstitial, not the SDK: there is no ad network here, so
// showing one prints a line.
using UnityEngine;

public static class HZInterstitialAd {
	public static void show(string tag) {
		Debug.Log("Heyzap interstitial shown: " + tag);
	}
}

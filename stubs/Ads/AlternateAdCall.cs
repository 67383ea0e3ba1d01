// A plain stand-in for the ad SDK's fallback interstitial and its Android ids, not the SDK: there is
// no ad network here, so the fallback prints a line, and the store addresses are placeholders.
using UnityEngine;

public static class AlternateAdCall {
	public static void CallInterstitialAd(string placement) {
		Debug.Log("Fallback interstitial: " + placement);
	}
}

public static class AdNetworkID_Android {
	public const string MORE_APPS_URL = "https://play.google.com/store/apps/developer?id=YOUR_DEVELOPER_ID";
	public const string RateApp_URL = "https://play.google.com/store/apps/details?id=YOUR_PACKAGE_NAME";
}

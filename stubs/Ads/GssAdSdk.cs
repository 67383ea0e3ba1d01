// A plain stand-in for the GssAdSdk ads SDK, not the SDK: there is no ad server here, so the
// ad-config request answers its delegate's NetworkCallFailure with an error text.
using UnityEngine;

namespace GssAdSdk {

	public abstract class GSSNetworkHandlerDelegate : MonoBehaviour {
		public abstract void NetworkCallFailure(string errorMsg);

		public abstract void NetworkCallSuccess(string data);
	}

	public static class TenlogixAds {
		public static bool tenlogixAdsSdk_initialized;

		public static void requestAdConfig(GSSNetworkHandlerDelegate handler) {
			Debug.Log("TenlogixAds: ad-config request");
			handler.NetworkCallFailure("no ad server here");
		}

		// data may be null.
		public static void init(string data) {
			tenlogixAdsSdk_initialized = true;
			Debug.Log("TenlogixAds initialised with " + (data ?? "no data"));
		}

		public static void onApplicationQuit() {
			Debug.Log("TenlogixAds: application quit");
		}
	}
}

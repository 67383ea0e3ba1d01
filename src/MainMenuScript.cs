using UnityEngine;
using GoogleMobileAds.Api;
using ChartboostSDK;
using GssAdSdk;

public class MainMenuScript : GSSNetworkHandlerDelegate {

	public GameObject character;
	audioPlay MSState;
	void Awake() {
		Chartboost.didCacheInterstitial -= ChartboostAdCached;
		Chartboost.didCacheInterstitial += ChartboostAdCached;
		Chartboost.didFailToLoadInterstitial -= ChartboostAdFailedToLoad;
		Chartboost.didFailToLoadInterstitial += ChartboostAdFailedToLoad;
	}

	void Start() {
		initializeSDK ();
		MSState = GameObject.Find ("ClipSound").GetComponent<audioPlay>();
		// Runs once a second, starting after one second, swapping the mascot image with its first
		// child so the eyes blink.
		InvokeRepeating ("ToggleEyes", 1, 1);
		callAds ();
	}


	static void ChartboostAdCached(CBLocation arg0) {
		Debug.Log ("ChartBoost  S1 Cache");
	}



	/// <summary>
	/// When Chartboost cannot load, a Heyzap interstitial is shown instead.
	/// </summary>
	static void ChartboostAdFailedToLoad(CBLocation arg0, CBImpressionError error) {
		Debug.Log ("ChartBoost Failed");
		HZInterstitialAd.show ("default");
	}

	void ToggleEyes () {
		// After each call exactly one of the two images is enabled, whatever state they started
		// in.
		if (character.GetComponent<UnityEngine.UI.Image>().enabled) {
			character.GetComponent<UnityEngine.UI.Image>().enabled = false;
			character.transform.GetChild (0).GetComponent<UnityEngine.UI.Image>().enabled = true;
		} else {
			character.GetComponent<UnityEngine.UI.Image>().enabled = true;
			character.transform.GetChild (0).GetComponent<UnityEngine.UI.Image>().enabled = false;
		}
	}

	public void PrivacyClicked() {
		Application.OpenURL ("http://bellavo.com/privacy.html");
	}

	void Update() {

	}

	public void playButtonClick() {
		MSState.audioClipSound(9, 0);
		Application.LoadLevel ("LevelSelection");
    }

	public void HeyzApShow() {
		HZInterstitialAd.show ("default");
	}

	public void MoreApps() {
		MSState.audioClipSound(9, 0);
        Application.OpenURL (AdNetworkID_Android.MORE_APPS_URL);
    }

	public void RateApp() {

		MSState.audioClipSound (9, 0);
		Application.OpenURL (AdNetworkID_Android.RateApp_URL);
		
	}

	#region Support_View
/// <summary>
/// Call back when the ads fetch fails; the SDK is initialized without data.
/// </summary>
/// <param name="errorMsg">error description</param>
public override void NetworkCallFailure(string errorMsg){
    TenlogixAds.init(null);

}

/// <summary>
/// Call back on ads fetch success into json output.
/// </summary>
/// <param name="data">json output string</param>
public override void NetworkCallSuccess(string data){
    TenlogixAds.init(data);
}



#endregion


	void OnApplicationQuit() {
    TenlogixAds.onApplicationQuit();
	}




	#region application_lifecycle_method


	/// <summary>
	/// Ons the application pause.
	/// </summary>
	/// <param name="isPaused">If set to <c>true</c> is paused.</param>
	void onApplicationPause (bool isPaused)
	{

	}

	/// <summary>
	/// Ons the application resume.
	/// </summary>
	/// <param name="isPaused">If set to <c>true</c> is paused.</param>
	void onApplicationResume (bool isPaused)
	{
	}

	#endregion



	#region TenlogixAdsSdk

	/// <summary>
	/// Checks whether the ads SDK has been initialized.
	/// </summary>
	void initializeSDK() {

		if (!TenlogixAds.tenlogixAdsSdk_initialized) {
			TenlogixAds.requestAdConfig (this);
		}

	}


	void callAds() {
		// Polls every second, starting at 0.1 s, until an interstitial is ready and shown.
		InvokeRepeating ("callChartAds", 0.1f, 1);
	}

	void callChartAds() {

		if (Chartboost.hasInterstitial (CBLocation.Default)) {
			Chartboost.showInterstitial (CBLocation.Default);
			print ("Chart");
			// Stops the polling so the interstitial is shown only once for this component.
			CancelInvoke ("callChartAds");
		}  else {
			// Not ready yet: request a cache so a later poll can show it.
			Chartboost.cacheInterstitial (CBLocation.Default);

		}
	}
		
	#endregion

}

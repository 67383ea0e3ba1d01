using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;

public class LevelSelectScript : MonoBehaviour {

	public GameObject[] Character;
	public GameObject[] popup;
	public int randomDisease;
	public int randomCharacter;
	bool characterTouchEnable = false;
	static InterstitialAd interstitial;

	audioPlay MSState;

	void Start() {
		MSState = GameObject.Find ("ClipSound").GetComponent<audioPlay>();
		StaticVariables.resetAllVariables ();
		randomDisease = Random.Range (0, 3);
		randomCharacter = Random.Range (0, 3);
		StaticVariables.kneeSurgeryNo = randomDisease;
		StaticVariables.CharacterNo = randomCharacter;
		Character [randomCharacter].SetActive (true);
		StartCoroutine ("characterAnim");
		RequestInterstitial ();
	}

	void Update () {

	}

	public void SelectLevel() {
		MSState.audioClipSound(9, 0);
		print ("dise"+randomDisease);
		ShowInterstitial ();

		Invoke ("LoadLevel", 1);
	}

	IEnumerator characterAnim() {
		yield return new WaitForSeconds (1);
		Character [randomCharacter].GetComponent<UnityEngine.UI.Image>().enabled = false;
		Character [randomCharacter].transform.GetChild (0).GetComponent<UnityEngine.UI.Image>().enabled = true;
		yield return new WaitForSeconds (.3f);
		Character [randomCharacter].transform.GetChild (0).GetComponent<UnityEngine.UI.Image>().enabled = false;
		Character [randomCharacter].transform.GetChild (1).GetComponent<UnityEngine.UI.Image>().enabled = true;
		yield return new WaitForSeconds (.3f);
		Character [randomCharacter].transform.GetChild (1).GetComponent<UnityEngine.UI.Image>().enabled = false;
		Character [randomCharacter].transform.GetChild (2).GetComponent<UnityEngine.UI.Image>().enabled = true;
		popup [randomDisease].SetActive (true);
		GameObject.Find ("GoButton").GetComponent<UnityEngine.UI.Image>().enabled = true;
	}

	public void HomeBtn() {
		MSState.audioClipSound(9, 0);
		Application.LoadLevel (0);
		Destroy (GameObject.Find ("BackgroundSound"));
	}

	void LoadLevel() {
		Application.LoadLevel (2);
	}

	void callAds() {
	}

	public void RequestInterstitial()
	{
		print ("ReqAdmob");
		#if UNITY_ANDROID
		string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
		#elif UNITY_IPHONE
		string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/YYYYYYYYYY";
		#else
		string adUnitId = "unexpected_platform";
		#endif

		if (interstitial != null)
			interstitial.Destroy ();
		// Initialize an InterstitialAd.
		interstitial = new InterstitialAd(adUnitId);
		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder().Build();
		// Load the interstitial with the request.
		interstitial.LoadAd(request);
	}

	public void ShowInterstitial()
	{
		if (interstitial.IsLoaded()) {
			print ("jordan123");
			interstitial.Show();
			RequestInterstitial ();
		} else {
			print ("jordan");
			AlternateAdCall.CallInterstitialAd ("AdFail");
				}
	}
}

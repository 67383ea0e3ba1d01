/*
 * Drives the menu and level-selection scenes through Play, which starts the program with a seed,
 * runs ';'-separated tap, wait and quit commands and returns only the text printed since the
 * previous call, so each assertion checks the output of one step. Static state shared with the
 * game, such as Chartboost.networkFails, the ads SDK's initialised flag and StaticVariables, is
 * set before a Play is made. A flag a test changes is put back in a finally block, because tests
 * run one at a time against the same statics. Visibility is read from the named object's Image,
 * and absence from Find returning null.
 */
using System.Linq;
using System.Text.RegularExpressions;
using ChartboostSDK;
using GssAdSdk;
using UnityEngine;
using Xunit;

public class MenuTests {
	[Fact]
	public void MainMenuBlinksAndShowsTheChartboostInterstitialOnce() {
		Chartboost.showInterstitial(CBLocation.Default);
		Play play = new Play();
		// The first 0.9 seconds print the cache request with the mascot shown and its eyes hidden.
		// In the next 0.3 seconds the interstitial shows and the two images swap.
		Assert.Contains("ChartBoost  S1 Cache", play.Do("wait 0.9"));
		Assert.True(Play.Shown("mascot"));
		Assert.False(Play.Shown("mascotEyes"));
		Assert.Contains("Chartboost interstitial shown at Default", play.Do("wait 0.3"));
		Assert.False(Play.Shown("mascot"));
		Assert.True(Play.Shown("mascotEyes"));
		// Three more seconds print nothing that matches "chart" in any case, which is how the test
		// checks the interstitial is shown only once; by then the mascot is showing again.
		Assert.DoesNotMatch("(?i)chart", play.Do("wait 3"));
		Assert.True(Play.Shown("mascot"));
	}

	[Fact]
	public void ChartboostFailureShowsHeyzapOnceHoweverOftenTheMenuLoads() {
		// The finally block clears this again, since the flag is static and would make Chartboost
		// fail in every later test.
		Chartboost.networkFails = true;
		try {
			Play play = new Play(1, "tap playButtonClick; wait 0.5; tap HomeBtn");
			// The constructor's own commands already consumed their output, so the single Heyzap
			// match counts only what this last half second prints after the menu has loaded a
			// second time.
			string printed = play.Do("wait 0.5");
			Assert.Contains("ChartBoost Failed", printed);
			Assert.Single(Regex.Matches(printed, "Heyzap interstitial shown: default"));
		} finally {
			Chartboost.networkFails = false;
		}
	}

	[Fact]
	public void PlayButtonTapsThenLoadsLevelSelectionKeepingTheSounds() {
		Play play = new Play();
		// \s+ requires the tap sound line to come directly before the scene load line, with only
		// whitespace between them.
		Assert.Matches(@"ClipSound plays once buttonTap\s+Scene 1 LevelSelection loaded", play.Do("tap playButtonClick"));
		Assert.Null(Play.Find("mascot"));
		Assert.NotNull(Play.Find("LevelSelect"));
		// The three sound objects survive the scene change, while the menu's mascot does not.
		foreach (string name in new[] { "BackgroundSound", "ClipSound", "ClipSound2" }) Assert.NotNull(Play.Find(name));
	}

	[Fact]
	public void MenuButtonsOpenTheirPagesAndShowHeyzap() {
		Play play = new Play();
		string privacy = play.Do("tap PrivacyClicked");
		Assert.Contains("OpenURL http://bellavo.com/privacy.html", privacy);
		// The privacy button opens its page without the tap sound, unlike MoreApps and RateApp,
		// whose URL line is followed by the buttonTap line.
		Assert.DoesNotContain("buttonTap", privacy);
		Assert.Matches(Regex.Escape("OpenURL " + AdNetworkID_Android.MORE_APPS_URL) + @"\s+ClipSound plays once buttonTap", play.Do("tap MoreApps"));
		Assert.Matches(Regex.Escape("OpenURL " + AdNetworkID_Android.RateApp_URL) + @"\s+ClipSound plays once buttonTap", play.Do("tap RateApp"));
		Assert.Contains("Heyzap interstitial shown: default", play.Do("tap HeyzApShow"));
	}

	[Fact]
	public void AdsSdkIsInitialisedAtStartWithItsDataOnSuccessAndToldOfTheQuit() {
		// Cleared first because an earlier test may have set it; the first 0.1 seconds must print
		// the config request, then an initialisation without data.
		TenlogixAds.tenlogixAdsSdk_initialized = false;
		Play play = new Play();
		Assert.Matches(@"ad-config request\s+TenlogixAds initialised with no data", play.Do("wait 0.1"));
		Assert.True(TenlogixAds.tenlogixAdsSdk_initialized);
		// Calls the success callback directly, as a network reply would; Do("") runs an empty
		// command and just returns what the callback printed.
		Play.Find("MainMenu").GetComponent<MainMenuScript>().NetworkCallSuccess("{\"ads\":1}");
		Assert.Contains("TenlogixAds initialised with {\"ads\":1}", play.Do(""));
		Assert.Contains("TenlogixAds: application quit", play.Do("quit"));
	}

	[Fact]
	public void LevelSelectionShowsTheRandomPatientItsFramesThenTheAilmentPopup() {
		// Seed 3 gives CharacterNo 2 and kneeSurgeryNo 0, so only Character2 exists in the scene.
		Play play = new Play(3, "tap playButtonClick");
		Assert.Contains("ReqAdmob", play.Do("wait 0.9"));
		Assert.Equal(0, StaticVariables.kneeSurgeryNo);
		Assert.Equal(2, StaticVariables.CharacterNo);
		Assert.True(Play.Shown("Character2"));
		Assert.Null(Play.Find("Character0"));
		// The waits of 0.2, 0.3 and 0.3 step the patient through Character2, Frame0, Frame1 and
		// Frame2. The ailment popup and GoButton appear only with the last frame, and only popup0,
		// the one for kneeSurgeryNo 0.
		play.Do("wait 0.2");
		Assert.False(Play.Shown("Character2"));
		Assert.True(Play.Shown("Character2Frame0"));
		play.Do("wait 0.3");
		Assert.False(Play.Shown("Character2Frame0"));
		Assert.True(Play.Shown("Character2Frame1"));
		Assert.Null(Play.Find("popup0"));
		Assert.False(Play.Shown("GoButton"));
		play.Do("wait 0.3");
		Assert.True(Play.Shown("Character2Frame2"));
		Assert.NotNull(Play.Find("popup0"));
		Assert.Null(Play.Find("popup1"));
		Assert.True(Play.Shown("GoButton"));
	}

	[Fact]
	public void SelectLevelTapsShowsTheInterstitialThenLoadsSurgery() {
		Play play = new Play(1, "tap playButtonClick; wait 2");
		// On the tap, the AdMob interstitial, a new ad request and the tap sound print in that
		// order; the Surgery scene then loads between 0.9 and 1.1 seconds later.
		Assert.Matches(@"AdMob interstitial shown: \S+\s+ReqAdmob\s+ClipSound plays once buttonTap", play.Do("tap SelectLevel"));
		Assert.DoesNotContain("Scene", play.Do("wait 0.9"));
		Assert.Contains("Scene 2 Surgery loaded", play.Do("wait 0.2"));
	}

	[Fact]
	public void HomeFromLevelSelectionLeavesOneBackgroundSound() {
		// Going home from level selection must leave exactly one DontDestroy behaviour, not one
		// more per visit, and the clip sound object must still exist.
		Play play = new Play(1, "tap playButtonClick; wait 1");
		Assert.Contains("Scene 0 MainMenu loaded", play.Do("tap HomeBtn"));
		Assert.Single(Engine.Behaviours().OfType<DontDestroy>());
		Assert.NotNull(Play.Find("ClipSound"));
	}
}

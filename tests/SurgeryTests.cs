/*
 * Plays the surgery scene screen by screen with Play command strings. A drag moves a tool onto
 * named targets, and swipe, tap and wait drive the rest; the shared strings ToSurgery, FirstScreen
 * and SecondScreen bring a round to a given screen. Most tests first try a step out of order and
 * check that nothing advances: the next tool keeps the tag NotMove rather than Untagged, a
 * StaticVariables flag stays false, or the tool returns to its tray. The steps are then done in
 * order, up to the screen change. The seed passed to Play picks the patient, so each ailment test
 * uses a seed that gives its ailment.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SurgeryTests {
	/// <summary>
	/// Reaches the third screen, whose ailment then depends on the seed.
	/// </summary>
	const string ToThirdScreen = Play.ToSurgery + ";" + Play.FirstScreen + ";" + Play.SecondScreen;

	/// <summary>
	/// Fades are followed through the Image alpha, since Shown only tells whether the Image is
	/// enabled.
	/// </summary>
	static float Alpha(string name) => Play.Find(name).GetComponent<Image>().alpha;

	/// <summary>
	/// Each copy ends with ';', so the trailing ';' makes Do run one extra empty command.
	/// </summary>
	static string Repeat(string command, int times) => string.Concat(Enumerable.Repeat(command + ";", times));

	[Fact]
	public void FirstScreenStepsRunInOrderThenNextOpensTheSecondScreen() {
		Play play = new Play(1, Play.ToSurgery);
		// Within 3.6 seconds of the tweezer reaching the blood, the blood fades to alpha 0 and the
		// x-ray tray unlocks, its tag going from NotMove to Untagged.
		play.Do("drag tweezer blood; wait 3.6");
		Assert.Equal(0, Alpha("blood"));
		Assert.Equal("Untagged", Play.Find("xrayTray").tag);
		Assert.Contains("ClipSound plays once xrayClip", play.Do("drag xrayTray leg xrayMove; wait 2.1"));
		Assert.Equal(1, Alpha("xray0"));
		Assert.True(Play.Shown("xray0"));
		play.Do("wait 5");
		// After the x-ray clip, the moving copy is back at the tray's place, -65, -437, where
		// xrayTray itself sits in the next test.
		Assert.Equal(new Vector3(-65, -437, 0), Play.At("xrayMove"));
		Assert.True(Play.Shown("xrayTray"));
		Assert.Equal("Untagged", Play.Find("Injection").tag);
		play.Do("drag Injection handcollider; wait 2.5; drag InjHandle; wait 3.5");
		Assert.Equal(-43, Play.At("InjHandle").y);
		Assert.Equal(0.24f, Play.Find("filling").transform.localScale.y);
		Assert.Equal(340, Play.Find("Injection").transform.localRotation.eulerAngles.z);
		Assert.Equal("Untagged", Play.Find("clothTray").tag);
		// nextButton is tapped too early, and the second screen stays closed even after the cloth.
		// Only once the light is dragged does lightCollideComplete show the ArrowButton and let
		// nextButton open it.
		play.Do("tap nextButton; drag clothTray leg; wait 1");
		Assert.Null(Play.Find("SecondScreen"));
		play.Do("drag Light lightCollideAt");
		Assert.True(StaticVariables.lightCollideComplete);
		Assert.True(Play.Shown("ArrowButton"));
		play.Do("tap nextButton");
		Assert.Null(Play.Find("MainTools"));
		Assert.NotNull(Play.Find("SecondScreen"));
		Assert.True(Play.Shown("SecondBg"));
		Assert.True(Play.Shown("HomeButton2"));
		Assert.Equal(0, Alpha("cottonlotion"));
		Assert.False(Play.Shown("ArrowButton"));
	}

	[Fact]
	public void LockedToolsStayAndToolsDroppedOnNothingOrTheWrongTargetGoBack() {
		Play play = new Play(1, Play.ToSurgery);
		// The injection is still locked at the start, so dropping it on the hand leaves it at its
		// tray position and sets no flag.
		play.Do("drag Injection handcollider");
		Assert.Equal(new Vector3(60, -437, 0), Play.At("Injection"));
		Assert.False(StaticVariables.InjectionMoveToHand);
		// The tweezer dropped on the wrong target goes back to -241, -454 within 1.2 seconds, and
		// the x-ray tray stays locked.
		play.Do("drag tweezer leg; wait 1.2");
		Assert.Equal(new Vector3(-241, -454, 0), Play.At("tweezer"));
		Assert.Equal("NotMove", Play.Find("xrayTray").tag);
		// Dragging xrayTray onto no target returns it to its tray, keeps it shown with its moving
		// copy hidden, and leaves xrayCollide false.
		play.Do("drag tweezer blood; wait 3.2; drag xrayTray; wait 1.2");
		Assert.Equal(new Vector3(-65, -437, 0), Play.At("xrayTray"));
		Assert.True(Play.Shown("xrayTray"));
		Assert.False(Play.Shown("xrayMove"));
		Assert.False(StaticVariables.xrayCollide);
	}

	[Fact]
	public void SecondScreenCutsClampsAndOpensTheAilmentsThirdScreenWithAnAdEverySecondTime() {
		Play play = new Play(5, Play.ToSurgery + ";" + Play.FirstScreen);
		// The lotion fades in, at alpha 0.5 after 0.4 seconds and 1 by 2.4 seconds.
		play.Do("drag cottontweezer cottonTweezColl; wait 0.4");
		Assert.Equal(0.5f, Alpha("cottonlotion"));
		play.Do("wait 2");
		Assert.Equal(1, Alpha("cottonlotion"));
		// A swipe of 100 leaves the cut unfinished and the clamp locked; after a further swipe of
		// 110 the cut is complete and has grown.
		play.Do("drag knife cottonTweezColl; swipe knife 100");
		Assert.False(StaticVariables.CutShowComplete);
		Assert.Equal("NotMove", Play.Find("clamp").tag);
		play.Do("swipe knife 110");
		Assert.True(StaticVariables.CutShowComplete);
		Assert.True(Play.Find("cut").transform.localScale.y > 1);
		play.Do("wait 1.2; drag clamp clampcoll1 clampMove1; wait 1; drag clamp clampcoll1 clampMove2; wait 1.2");
		Assert.Equal(1, Play.Find("cutOpen").transform.localScale.x);
		// The microscope drop ends the second screen. With seed 5 the third screen shows panel2
		// and tool2Panel, and no ad fails in this first round.
		string printed = play.Do("drag microscopeTray clampcoll1 microscopeMove");
		Assert.Null(Play.Find("SecondScreen"));
		Assert.True(Play.Shown("TransparentBg"));
		Assert.True(Play.Shown("knee"));
		Assert.NotNull(Play.Find("panel2"));
		Assert.NotNull(Play.Find("tool2Panel"));
		Assert.Null(Play.Find("panel1"));
		Assert.DoesNotContain("AdFail", printed);
		// A second round through the same screens prints the Unity ad call and then its fallback.
		printed = play.Do("tap HomeBtn; wait 2; tap SelectLevel; wait 1.1;" + Play.FirstScreen + ";" + Play.SecondScreen);
		Assert.Matches(@"UnityADCall\s+Fallback interstitial: AdFail", printed);
	}

	[Fact]
	public void AilmentZeroClampsTheBonesInOrderThenTraysThePiecesInOrder() {
		Play play = new Play(1, ToThirdScreen);
		// bone2 before bone1 is refused: no flag is set, the clamp's moving copy is hidden back at
		// -176, -445, and the tray clamp is shown again.
		play.Do("drag Tool1clamp bone2 Tool1clampMove; wait 1.2");
		Assert.False(StaticVariables.bone2Surgery);
		Assert.Equal(new Vector3(-176, -445, 0), Play.At("Tool1clampMove"));
		Assert.False(Play.Shown("Tool1clampMove"));
		Assert.True(Play.Shown("Tool1clamp"));
		play.Do("drag Tool1clamp bone1 Tool1clampMove; wait 3.5; drag Tool1clamp bone3 Tool1clampMove; wait 1.2");
		Assert.False(StaticVariables.bone3Surgery);
		// Bones 2 and 3 follow in order, and the piece tray unlocks only after all three.
		play.Do("drag Tool1clamp bone2 Tool1clampMove; wait 3.5; drag Tool1clamp bone3 Tool1clampMove; wait 3.5");
		Assert.Equal("Untagged", Play.Find("Tool1pickPieceTray").tag);
		play.Do("drag Tool1pickPieceTray piece2; wait 1.2");
		Assert.False(StaticVariables.piece2OnTray);
		// Each piece is carried to PieceTray before the next is picked; piece2 on its own was
		// refused above.
		play.Do("drag Tool1pickPieceTray piece1; wait 1.2; drag Tool1pickPieceTray PieceTray; wait 1.2; drag Tool1pickPieceTray piece2; wait 1.2; drag Tool1pickPieceTray PieceTray; wait 1.2; drag Tool1pickPieceTray piece3; wait 1.2");
		Assert.NotNull(Play.Find("ThirdScreen"));
		// The third piece dropped on PieceTray ends the ailment and opens the fourth screen.
		play.Do("drag Tool1pickPieceTray PieceTray");
		Assert.Null(Play.Find("ThirdScreen"));
		Assert.NotNull(Play.Find("FourthScreen"));
		Assert.True(Play.Shown("FourthBg"));
	}

	[Fact]
	public void AilmentOneRemovesThePimplesInOrderThenFadesOutTheInfections() {
		Play play = new Play(5, ToThirdScreen);
		// pimple2 first keeps gravityScale 0; taken in order, each pimple gets gravityScale 1, so
		// Rigidbody2D gravity pulls it down.
		play.Do("drag cleaner pimple2; wait 1.6");
		Assert.Equal(0, Play.Find("pimple2").GetComponent<Rigidbody2D>().gravityScale);
		for (int i = 1; i <= 4; i++) {
			play.Do("drag cleaner pimple" + i + "; wait 1.6");
			Assert.Equal(1, Play.Find("pimple" + i).GetComponent<Rigidbody2D>().gravityScale);
		}
		Assert.Equal("Untagged", Play.Find("Tool2InfectionTray").tag);
		// Infection 2 before infection 1 leaves its alpha at 1.
		play.Do("drag Tool2InfectionTray infection2 circle");
		Assert.Equal(1, Alpha("infection2"));
		// Twelve circles take infection1's alpha below 0 without setting the flag; the thirteenth
		// sets infection1Remove.
		play.Do(Repeat("drag Tool2InfectionTray infection1 circle", 12));
		Assert.True(Alpha("infection1") < 0);
		Assert.False(StaticVariables.infection1Remove);
		play.Do("drag Tool2InfectionTray infection1 circle");
		Assert.True(StaticVariables.infection1Remove);
		play.Do(Repeat("drag Tool2InfectionTray infection2 circle", 12));
		Assert.NotNull(Play.Find("ThirdScreen"));
		// The thirteenth circle on infection2 ends the ailment and opens the fourth screen.
		play.Do("drag Tool2InfectionTray infection2 circle");
		Assert.Null(Play.Find("ThirdScreen"));
		Assert.NotNull(Play.Find("FourthScreen"));
	}

	[Fact]
	public void AilmentTwoFillsBothCracksThenStaplesThem() {
		Play play = new Play(2, ToThirdScreen);
		// bonesFilling2 before bonesFilling1 leaves crack2Filled false. After the first crack, the
		// tray is unlocked and shown again for the second, and the stapler unlocks once both are
		// filled.
		play.Do("drag Tool3Tray bonesFilling2 Tool3Move; wait 1.2");
		Assert.False(StaticVariables.crack2Filled);
		play.Do("drag Tool3Tray bonesFilling1 Tool3Move; wait 2.2");
		Assert.True(Play.Shown("bonesFilling1"));
		Assert.Equal("Untagged", Play.Find("Tool3Tray").tag);
		Assert.True(Play.Shown("Tool3Tray"));
		play.Do("drag Tool3Tray bonesFilling2 Tool3Move; wait 1.6");
		Assert.Equal("Untagged", Play.Find("stappler").tag);
		play.Do("drag stappler stappler2; wait 1.2");
		Assert.False(StaticVariables.stappler2Done);
		// Staples go 1 then 2, and the second one ends the third screen.
		play.Do("drag stappler stappler1; wait 1.2; drag stappler stappler2; wait 1.1");
		Assert.Null(Play.Find("ThirdScreen"));
		Assert.NotNull(Play.Find("FourthScreen"));
	}

	[Fact]
	public void FourthScreenStitchesAndBandagesThenTheKneeClipEndsTheRound() {
		// Seed 4 also gives ailment 2, so its crack and staple steps lead to the fourth screen.
		Play play = new Play(4, ToThirdScreen + "; drag Tool3Tray bonesFilling1 Tool3Move; wait 2.2; drag Tool3Tray bonesFilling2 Tool3Move; wait 1.6; drag stappler stappler1; wait 1.2; drag stappler stappler2; wait 1.1");
		// The knee clip tray is not yet on the screen, so the drag is reported instead of run.
		Assert.Contains("kneeClipTray is not on the screen", play.Do("drag kneeClipTray ClipColl kneeClipMove"));
		play.Do("drag stitcher stitch2Coll; wait 1.8");
		Assert.False(StaticVariables.stitch2Complete);
		// Stitches go 1 to 4, each done within 1.8 seconds; after the last, only the final
		// stitched image is shown.
		play.Do("drag stitcher stitch1Coll; wait 1.8; drag stitcher stitch2Coll; wait 1.8; drag stitcher stitch3Coll; wait 1.8; drag stitcher stitch4Coll; wait 1.8");
		Assert.True(Play.Shown("cutOpenStitch4"));
		Assert.False(Play.Shown("cutOpenStitch3"));
		Assert.Equal("Untagged", Play.Find("bandageTray").tag);
		play.Do("drag bandageTray bandage2Coll; wait 1.2");
		Assert.False(StaticVariables.bandage2Complete);
		// Bandages 1 to 5, 2.7 seconds each plus 1.5 seconds more, close the fourth screen, swap
		// the leg for the bandaged leg and bring the knee clip tray on screen at 1, -424.
		play.Do(string.Concat(Enumerable.Range(1, 5).Select(i => "drag bandageTray bandage" + i + "Coll; wait 2.7;")) + "wait 1.5");
		Assert.Null(Play.Find("FourthScreen"));
		Assert.False(Play.Shown("leg"));
		Assert.True(Play.Shown("bandagedLeg"));
		Assert.Equal(new Vector3(1, -424, 0), Play.At("kneeClipTray"));
		play.Do("drag kneeClipTray ClipColl kneeClipMove; wait 0.1");
		// After the clip, reflection over the public fields finds every bool in StaticVariables
		// false except kneeClipAttach, so a new round starts with cleared flags.
		Assert.All(typeof(StaticVariables).GetFields().Where(f => f.FieldType == typeof(bool)), f => Assert.Equal(f.Name == "kneeClipAttach", f.GetValue(null)));
		Assert.True(Play.Shown("patient2KneeClip"));
		Assert.False(Play.Shown("CongratesPopup"));
		// The congratulations popup and home button appear within 2 seconds, along with the
		// fallback ad.
		string printed = play.Do("wait 2");
		Assert.True(Play.Shown("CongratesPopup"));
		Assert.True(Play.Shown("HomeBtn"));
		Assert.Contains("Fallback interstitial: AdFail", printed);
		play.Do("tap HomeBtn; wait 2; tap SelectLevel; wait 1.1");
		// In the next round, the knee clip of the newly chosen patient is hidden again.
		Assert.False(Play.Shown("patient" + StaticVariables.CharacterNo + "KneeClip"));
	}

	[Fact]
	public void HomeInMidSurgeryTapsBackToLevelSelectionAndTheNextRoundPlaysAgain() {
		// Home is tapped one second into the x-ray step. The next round must still play the whole
		// first screen through to the second.
		Play play = new Play(1, Play.ToSurgery + "; drag tweezer blood; wait 3.2; drag xrayTray leg xrayMove; wait 1");
		Assert.Matches(@"ClipSound plays once buttonTap\s+Scene 1 LevelSelection loaded", play.Do("tap HomeBtn"));
		Assert.Contains("ClipSound plays once xrayClip", play.Do("wait 2; tap SelectLevel; wait 1.1;" + Play.FirstScreen));
		Assert.NotNull(Play.Find("SecondScreen"));
	}
}

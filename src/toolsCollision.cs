/*
 * Runs a multi-screen knee surgery sequence in a Unity UI scene by reacting to 2D trigger contacts
 * between dragged tools and target objects. OnTriggerEnter2D picks a step from the pair formed by
 * the other collider's name and this object's name. Steps are chained through static flags on
 * StaticVariables, which gate later branches. Coroutines wait, send tools back, unlock the next
 * tool by setting its tag back to Untagged, and move the hint markers. Scene objects are looked up
 * by name with GameObject.Find at each use, and ads go through Unity Ads with a fallback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

/// <summary>
/// Holds serialized references to the screens and panels, plus per-instance fade counters; all
/// progress that must last between steps and screens lives in StaticVariables instead.
/// </summary>
public class toolsCollision : MonoBehaviour {

	/// <summary>
	/// The panels open in pairs by index: kneeSurgeryNo 0 opens panel1 with tool1Panel, 1 opens
	/// panel2 with tool2Panel, and 2 opens panel3 with tool3Panel.
	/// </summary>
	public GameObject panel1;
	public GameObject panel2;
	public GameObject panel3;
	public GameObject tool1Panel;
	public GameObject tool2Panel;
	public GameObject tool3Panel;
	/// <summary>
	/// ThirdScreen and FourthScreen are fields because GameObject.Find only returns active objects,
	/// so an inactive screen can only be switched on through a reference held here.
	/// </summary>
	public GameObject ThirdScreen;
	public GameObject FourthScreen;
	public GameObject particleV;
	/// <summary>
	/// fade1 and fade2 count the alpha of the two infection targets down by 0.09 per trigger entry,
	/// and fadeLotion starts at 0 and is raised by StopCottonTweezer. They belong to each
	/// component, so every target object keeps its own counters.
	/// </summary>
	private float fade1=1,fade2=1,fadeLotion;
	/// <summary>
	/// MSState plays numbered clips through the audioPlay component on ClipSound; MSState2 is the
	/// AudioSource on ClipSound2, which this class only stops, when the second infection is
	/// cleared.
	/// </summary>
	private audioPlay MSState;
	private AudioSource MSState2;

	[SerializeField] private string gameID = "YOUR_UNITY_ADS_GAME_ID";

	/// <summary>
	/// Both sound objects are resolved by name here, so ClipSound and ClipSound2 must exist and be
	/// active when this component starts; otherwise Find returns null and the GetComponent call
	/// throws.
	/// </summary>
	void Start () {
		MSState=GameObject.Find("ClipSound").GetComponent<audioPlay>();
		MSState2=GameObject.Find("ClipSound2").GetComponent<AudioSource>();
		print("Surgery No"+StaticVariables.kneeSurgeryNo);
	}

	void Update () {
	
	}

	/// <summary>
	/// Shows the arrow hint, sets its tween to slide between two fixed points and starts the
	/// Injection's rotation tween; xrayMove repeats the same steps inline once the x-ray has been
	/// put away.
	/// </summary>
	public void arrowVisible(){
		GameObject.Find("arrow").GetComponent<Image>().enabled=true;
		GameObject.Find("arrow").GetComponent<TweenPosition>().from=new Vector3(-252,-12,0);
		GameObject.Find("arrow").GetComponent<TweenPosition>().to=new Vector3(-240,-16,0);
		GameObject.Find("arrow").GetComponent<TweenPosition>().PlayForward();
		GameObject.Find("Injection").GetComponent<TweenRotation>().enabled=true;
	}

	/// <summary>
	/// Each branch pairs the entering collider's name with this object's name, and the chain stops
	/// at the first match. Every branch also needs iTween.Count on the tool to be zero, so a tool
	/// still under an iTween animation, such as returning to its tray, can't start a step. Branches
	/// that must follow an earlier step also test that step's flag on StaticVariables.
	/// </summary>
	void OnTriggerEnter2D(Collider2D collisionObject){
		print("Trigger Start  "+collisionObject.gameObject.name+this.gameObject.name);

		// Tweezer on blood: the tool is locked with the NotMove tag and slid along x from -161 to
		// -99, and StopMove sends it back after three seconds and then opens the x-ray tray.
		if(collisionObject.name=="tweezer" && this.gameObject.name=="blood" && iTween.Count (collisionObject.gameObject)<=0){
			collisionObject.tag="NotMove";
			GameObject.Find("arrow").GetComponent<Image>().enabled=false;
			collisionObject.GetComponent<TweenPosition>().from=new Vector3(-161,-190,0);
			collisionObject.GetComponent<TweenPosition>().to=new Vector3(-99,-190,0);
			collisionObject.GetComponent<TweenPosition>().PlayForward();
			// StartCoroutine with a string needs the method name to match exactly; if the
			// coroutine is renamed, this call fails at run time rather than at compile time.
			StartCoroutine("StopMove",collisionObject.gameObject);
		}
		else if(collisionObject.name=="xrayMove" && this.gameObject.name=="leg" && iTween.Count (collisionObject.gameObject)<=0 && !StaticVariables.xrayCollide){
			// X-ray on leg: xrayCollide both blocks a second entry and tells StopMove not to
			// reopen the tray. The image shown is the child at index kneeSurgeryNo, so the x-ray
			// object needs a child for each surgery number, three for the values 0 to 2.
			GameObject.Find("xrayTray").tag="NotMove";
		GameObject.Find("xrayTray").GetComponent<TweenRotation>().enabled=false;
			MSState.audioClipSound(1,1);
			GameObject.Find("arrow").GetComponent<Image>().enabled=false;
			StaticVariables.xrayCollide=true;
			collisionObject.transform.localPosition=new Vector3(-42,-193,0);
			collisionObject.transform.GetChild(StaticVariables.kneeSurgeryNo).GetComponent<Image>().enabled=true;
			// Setting alpha to 0 with zero duration first makes the next call fade from fully
			// clear to opaque over two seconds, whatever alpha the image had before.
			collisionObject.transform.GetChild(StaticVariables.kneeSurgeryNo).GetComponent<Image>().CrossFadeAlpha(0,0,true);
			collisionObject.transform.GetChild(StaticVariables.kneeSurgeryNo).GetComponent<Image>().CrossFadeAlpha(1,2,true);
			StartCoroutine("xrayMove",collisionObject.gameObject);
		}
		else if(collisionObject.name=="Injection" && this.gameObject.name=="handcollider" && iTween.Count (collisionObject.gameObject)<=0){
			// Injection on the hand: destroying this object's BoxCollider2D stops the hand from
			// taking the step again. The syringe is then pinned at a fixed spot, and iTween turns
			// it to z 140 over two seconds after a 0.2 second delay, while InjectionMoveToHand
			// records the step.
			collisionObject.tag="NotMove";
			GameObject.Find("arrow").transform.localRotation = Quaternion.Euler(0,0,236);
			GameObject.Find("arrow").GetComponent<TweenPosition>().from=new Vector3(18,182,0);
			GameObject.Find("arrow").GetComponent<TweenPosition>().to=new Vector3(2,158,0);
			GameObject.Find("arrow").GetComponent<TweenPosition>().PlayForward();
			Destroy(this.gameObject.GetComponent<BoxCollider2D>());
			collisionObject.GetComponent<TweenRotation>().enabled=false;
			collisionObject.transform.localPosition=new Vector3(-151,-58,0); 
			iTween.RotateTo(collisionObject.gameObject,iTween.Hash("z",140,"time",2.0f,"delay",0.2f));
			StaticVariables.InjectionMoveToHand=true;
		}
		else if(collisionObject.name=="clothTray" && this.gameObject.name=="leg" && iTween.Count (collisionObject.gameObject)<=0){
			// Cloth on leg: the tray image is hidden, and the cloth on the character fades in over
			// 0.2 seconds from a forced zero alpha. Light is untagged and its scale tween starts,
			// and the hand hint moves from (185,314) toward (-67,-176) after a three second delay.
			collisionObject.tag="NotMove";
			collisionObject.GetComponent<Image>().enabled=false;
			GameObject.Find("arrow").GetComponent<Image>().enabled=false;
			GameObject.Find("clothOnCharacter").GetComponent<Image>().enabled=true;
			GameObject.Find("clothOnCharacter").GetComponent<Image>().CrossFadeAlpha(0,0,true);
			GameObject.Find("clothOnCharacter").GetComponent<Image>().CrossFadeAlpha(1,0.2f,true);
			GameObject.Find("Light").tag="Untagged";
			GameObject.Find("Light").GetComponent<TweenScale>().enabled=true;
			GameObject.Find("handHint").GetComponent<TweenPosition>().from=new Vector3(185,314f,0);
			GameObject.Find("handHint").GetComponent<TweenPosition>().to=new Vector3(-67,-176,0);
			GameObject.Find("handHint").GetComponent<TweenPosition>().delay=3.0f;
			GameObject.Find("handHint").GetComponent<TweenPosition>().PlayForward();
		}
		//complete 
		else if(collisionObject.name=="Light" && this.gameObject.name=="lightCollideAt" && iTween.Count (collisionObject.gameObject)<=0){
			// Light reaching its spot finishes this screen: it is pinned, its first child image is
			// shown, lightCollideComplete is set and ArrowButton becomes visible.
			collisionObject.tag="NotMove";
			collisionObject.transform.localPosition=new Vector3(254,410.0f,0) ; 
			GameObject.Find("Light").transform.GetChild(0).GetComponent<Image>().enabled=true;
			GameObject.Find("handHint").GetComponent<Image>().enabled=false;
			StaticVariables.lightCollideComplete=true;
			GameObject.Find("ArrowButton").GetComponent<Image>().enabled=true;
		}
        //===============================SECOND SCREEN COLLISION=================
		else if(collisionObject.name=="cottontweezer" && this.gameObject.name=="cottonTweezColl" && iTween.Count (collisionObject.gameObject)<=0){
			// Cotton tweezer: sound 0 plays and the tool slides straight down from y 171 to -295.
			// cottonlotion is cleared to alpha 0 so that StopCottonTweezer can build it back up in
			// two steps of 0.5.
			collisionObject.tag="NotMove";
			MSState.audioClipSound(0,0);
		
			collisionObject.GetComponent<TweenPosition>().from=new Vector3(-50,171,0);
			collisionObject.GetComponent<TweenPosition>().to=new Vector3(-50,-295,0);
			collisionObject.GetComponent<TweenPosition>().PlayForward();
			
			GameObject.Find("cottonlotion").GetComponent<Image>().CrossFadeAlpha(0,0,true);
			StartCoroutine("StopCottonTweezer",collisionObject.gameObject);
		}
		else if(collisionObject.name=="knife" && this.gameObject.name=="cottonTweezColl" && iTween.Count (collisionObject.gameObject)<=0){
			// Knife placement only pins the knife at (-71,139), stops its rotation tween and sets
			// knifeCollide.
			collisionObject.tag="NotMove";
			collisionObject.transform.localPosition=new Vector3(-71,139,0);
			collisionObject.GetComponent<TweenRotation>().enabled=false;
			StaticVariables.knifeCollide=true;
		}
		else if(collisionObject.name=="clampMove1" && this.gameObject.name=="clampcoll1" && iTween.Count (collisionObject.gameObject)<=0){
		// First clamp: the clamp tray image hides while clampMove1 is pinned at x -126, and
		// clampMoveOnTray puts the tray back and untags it after 0.6 seconds.
		GameObject.Find("clamp").tag="NotMove";
		GameObject.Find("clamp").GetComponent<Image>().enabled=false;
		StaticVariables.ClampCollWithColl1=true;
			collisionObject.transform.localPosition=new Vector3(-126,6,0);
			StartCoroutine("clampMoveOnTray",collisionObject.gameObject);
		}	
		else if(collisionObject.name=="clampMove2" && this.gameObject.name=="clampcoll1" && iTween.Count (collisionObject.gameObject)<=0){
		// Second clamp: both clamps are pinned, then iTween spreads them apart while cutOpen
		// scales to x 1. After that the microscope tray is untagged and its rotation tween is
		// started.
		GameObject.Find("clamp").tag="NotMove";
		GameObject.Find("clamp").GetComponent<Image>().enabled=true;
		GameObject.Find("clamp").GetComponent<TweenRotation>().enabled=false;
		StaticVariables.ClampCollWithColl2=true;
			GameObject.Find("clamp").transform.localPosition=new Vector3(74,-418,0);
			collisionObject.transform.localPosition=new Vector3(121,6,0);
			// With islocal true, -153 and 153 are local x positions under the parent; giving only
			// x leaves y and z where they were pinned.
			iTween.MoveTo(GameObject.Find("clampMove1"), iTween.Hash("x",-153, "time",1, "islocal", true,"delay",0.1));
			iTween.MoveTo(GameObject.Find("clampMove2"), iTween.Hash("x",153, "time",1, "islocal", true,"delay",0.1));
			iTween.ScaleTo(GameObject.Find("cutOpen"), iTween.Hash("x",1.0f, "time",1, "delay",0.1));
			GameObject.Find("microscopeTray").tag="Untagged";
		GameObject.Find("microscopeTray").GetComponent<TweenRotation>().enabled=true;
		}
		else if(collisionObject.name=="microscopeMove" && this.gameObject.name=="clampcoll1" && iTween.Count (collisionObject.gameObject)<=0){
			// Microscope: hides SecondScreen and builds the third screen. SetAsLastSibling moves
			// an object to the end of its parent's children, and UI draws later siblings on top,
			// so among siblings this order leaves TransparentBg lowest and HomeButton2 topmost.
			GameObject.Find("microscopeTray").tag="NotMove";
		collisionObject.transform.localPosition=new Vector3(37.0f,-77,0);
		GameObject.Find("SecondScreen").SetActive(false);
		GameObject.Find("TransparentBg").GetComponent<Image>().enabled=true;
		GameObject.Find("TransparentBg").transform.SetAsLastSibling();
		GameObject.Find("knee").GetComponent<Image>().enabled=true;
		GameObject.Find("knee").transform.SetAsLastSibling();
		ThirdScreen.SetActive(true);
		ThirdScreen.transform.SetAsLastSibling();
		GameObject.Find("HomeButton2").GetComponent<Image>().enabled=true;
		GameObject.Find("HomeButton2").transform.SetAsLastSibling();
		// numAdCall is always 0, so this compares the stored State value with 0 and flips it. When
		// the key is missing, GetInt returns 0, State is set to 1 and no ad runs. The next time
		// this step runs, State is 1, it is set back to 0 and ShowAd is called. Ads therefore run
		// on every second pass, counted across sessions through PlayerPrefs.
		int numAdCall=0;
			if(numAdCall==PlayerPrefs.GetInt("State", 0)) {
				PlayerPrefs.SetInt("State", 1);
				print("LeadBoltADCall");
			}
			else{
				PlayerPrefs.SetInt("State", 0);
				print("UnityADCall");
				ShowAd ();
			}
				// kneeSurgeryNo picks which surgery panel and tool panel open; a value outside 0
				// to 2 opens neither, leaving only the third screen's background and knee.
				if(StaticVariables.kneeSurgeryNo==0){
				print("Surgery 1");
				panel1.SetActive (true);
				tool1Panel.SetActive (true);
				GameObject.Find("handHint3").GetComponent<Image>().enabled=false;
		}
				else if(StaticVariables.kneeSurgeryNo==1){
				print("Surgery 2");
				ThirdScreen.SetActive(true);
				
				panel2.SetActive (true);
				tool2Panel.SetActive (true);
					GameObject.Find("circleHint3").transform.localPosition=new Vector3(-71,93.0f,0);
					GameObject.Find("handHint3").GetComponent<Image>().enabled=false;
		}
				else if(StaticVariables.kneeSurgeryNo==2){
				print("Surgery 3");
				ThirdScreen.SetActive(true);
				
				panel3.SetActive (true);
				tool3Panel.SetActive (true);
					GameObject.Find("circleHint3").GetComponent<Image>().enabled=false;
					GameObject.Find("handHint3").GetComponent<Image>().enabled=true;
		}
		}
		//===============================THIRD SCREEN COLLISION=================
		else if(collisionObject.name=="Tool1clampMove" && this.gameObject.name=="bone1" && iTween.Count (collisionObject.gameObject)<=0 && !StaticVariables.bone1Surgery){
			// Clamp tool on bone1 starts the bone sequence, and bone2 and bone3 below each need
			// the previous bone's flag. The hint circle hides, this bone's collider is removed,
			// and the tool snaps to z 23 and then turns to 42 while the bone straightens to z 0
			// after half a second.
			GameObject.Find("Tool1clamp").tag="NotMove";
			MSState.audioClipSound(4,0.5f);
			StaticVariables.bone1Surgery=true;
			GameObject.Find("circleHint3").GetComponent<Image>().enabled=false;
			Destroy(this.gameObject.GetComponent<BoxCollider2D>());
			collisionObject.transform.localPosition=new Vector3(-110,131,0);
			iTween.RotateTo(collisionObject.gameObject,iTween.Hash("z",23));
			iTween.RotateTo(collisionObject.gameObject,iTween.Hash("z",42,"time",1.0f,"delay",0.5f));
			iTween.RotateTo(this.gameObject,iTween.Hash("z",0,"time",1.0f,"delay",0.5f));
			StartCoroutine("clampHandle",collisionObject.gameObject);
		}
		else if(collisionObject.name=="Tool1clampMove" && this.gameObject.name=="bone2" && iTween.Count (collisionObject.gameObject)<=0 && StaticVariables.bone1Surgery){
			// Same steps as bone1, with the pin at (-46,22) and a start angle of 0; the bone1 flag
			// stays set, so removing this collider is what stops the branch from repeating through
			// this bone.
			GameObject.Find("Tool1clamp").tag="NotMove";
			MSState.audioClipSound(4,0.5f);
			Destroy(this.gameObject.GetComponent<BoxCollider2D>());
			StaticVariables.bone2Surgery=true;
			GameObject.Find("circleHint3").GetComponent<Image>().enabled=false;
			collisionObject.transform.localPosition=new Vector3(-46,22,0);
			iTween.RotateTo(collisionObject.gameObject,iTween.Hash("z",0));
			iTween.RotateTo(collisionObject.gameObject,iTween.Hash("z",42,"time",1.0f,"delay",0.5f));
			iTween.RotateTo(this.gameObject,iTween.Hash("z",0,"time",1.0f,"delay",0.5f));
			StartCoroutine("clampHandle",collisionObject.gameObject);
		}
		else if(collisionObject.name=="Tool1clampMove" && this.gameObject.name=="bone3" && iTween.Count (collisionObject.gameObject)<=0 && StaticVariables.bone2Surgery){
			GameObject.Find("Tool1clamp").tag="NotMove";
			MSState.audioClipSound(4,0.5f);
			Destroy(this.gameObject.GetComponent<BoxCollider2D>());
			StaticVariables.bone3Surgery=true;
			GameObject.Find("circleHint3").GetComponent<Image>().enabled=false;
			collisionObject.transform.localPosition=new Vector3(-90,-96,0);
			iTween.RotateTo(collisionObject.gameObject,iTween.Hash("z",335));
			iTween.RotateTo(collisionObject.gameObject,iTween.Hash("z",0,"time",1.0f,"delay",0.5f));
			iTween.RotateTo(this.gameObject,iTween.Hash("z",0,"time",1.0f,"delay",0.5f));
			StartCoroutine("clampHandle",collisionObject.gameObject);
		}
		else if(collisionObject.name=="circle" && this.gameObject.name=="infection1" && iTween.Count (collisionObject.gameObject)<=0){
			// The hint circle hides while the tool rubs, and it comes back only when this
			// infection is finished.
			GameObject.Find("circleHint3").GetComponent<Image>().enabled=false;
			// Starting from 1, each entry lowers fade1 by 0.09 and fades to it in 0.01 seconds.
			// After eleven entries fade1 is about 0.01, so the twelfth entry still takes this path
			// and lands near -0.08. The thirteenth reaches the else branch, which sets
			// infection1Remove, removes this collider and moves the hint to the second infection.
			if(fade1>0)
			{
				print("Fade"+fade1);
				fade1-=0.09f;
				this.gameObject.GetComponent<Image>().CrossFadeAlpha(fade1,0.01f,true);
			}
			else{
				StaticVariables.infection1Remove=true;
		Destroy(this.gameObject.GetComponent<BoxCollider2D>());
		GameObject.Find("circleHint3").GetComponent<Image>().enabled=true;
			GameObject.Find("circleHint3").transform.localPosition=new Vector3(4,-29,0);
			}
		}
		else if(collisionObject.name=="circle" && this.gameObject.name=="infection2" && iTween.Count (collisionObject.gameObject)<=0 && StaticVariables.infection1Remove){
			GameObject.Find("circleHint3").GetComponent<Image>().enabled=false;
			if(fade2>0)
			{
				print("Fade"+fade2);
				fade2-=0.09f;
				this.gameObject.GetComponent<Image>().CrossFadeAlpha(fade2,0.01f,true);
			}
			else{
		// Clearing the second infection ends the third screen: MSState2 is stopped and the fourth
		// screen is raised with FourthBg below FourthScreen below HomeButton2.
		GameObject.Find("ThirdScreen").SetActive(false);
		MSState2.Stop();
		GameObject.Find("TransparentBg").GetComponent<Image>().enabled=false;
		GameObject.Find("FourthBg").GetComponent<Image>().enabled=true;
			GameObject.Find("FourthBg").transform.SetAsLastSibling();
			FourthScreen.SetActive(true);
			FourthScreen.transform.SetAsLastSibling();
			GameObject.Find("HomeButton2").GetComponent<Image>().enabled=true;
			GameObject.Find("HomeButton2").transform.SetAsLastSibling();
			}
		}
		else if(collisionObject.name=="Tool3Move" && this.gameObject.name=="bonesFilling1" && iTween.Count (collisionObject.gameObject)<=0 && !StaticVariables.crack1Filled){
			// First crack: Tool3Tray goes to (-157,-424), the tool is pinned, this filling image
			// appears, and the tool tweens from (-65,-30) to (-7,-100). Invoke calls hintVisible
			// by name one second later, so renaming that method loses the hint without a compile
			// error.
			GameObject.Find("Tool3Tray").tag="NotMove";
			MSState.audioClipSound(5,0);
			GameObject.Find("Tool3Tray").transform.localPosition=new Vector3(-157,-424,0);
			collisionObject.transform.localPosition=new Vector3(-52,-37,0);
			this.gameObject.GetComponent<Image>().enabled=true;
		StaticVariables.crack1Filled=true;
		GameObject.Find("handHint3").GetComponent<Image>().enabled=false;
		collisionObject.GetComponent<TweenPosition>().from=new Vector3(-65,-30,0);
		collisionObject.GetComponent<TweenPosition>().to=new Vector3(-7,-100,0);
		collisionObject.GetComponent<TweenPosition>().PlayForward();
		Invoke("hintVisible",1.0f);
		}
		else if(collisionObject.name=="Tool3Move" && this.gameObject.name=="bonesFilling2" && iTween.Count (collisionObject.gameObject)<=0 && StaticVariables.crack1Filled && !StaticVariables.crack2Filled){
			
			// Second crack needs the first, and crack2Filled blocks repeats. After the tween,
			// iTween moves the tool to world position (-1.5,-424) after a three second delay,
			// because islocal is false. OnAnimFinishedHandler then unlocks the stapler 1.5 seconds
			// after the start.
			GameObject.Find("Tool3Tray").tag="NotMove";
			MSState.audioClipSound(5,0);
			StaticVariables.crack2Filled=true;
		this.gameObject.GetComponent<Image>().enabled=true;
		GameObject.Find("handHint3").GetComponent<Image>().enabled=false;
			collisionObject.transform.gameObject.AddComponent<TweenPosition>();
			GameObject.Find("Tool3Tray").transform.localPosition=new Vector3(-157f,-424f,0);
		collisionObject.transform.localPosition=new Vector3(-52,-37,0);
		collisionObject.GetComponent<TweenPosition>().from=new Vector3(42,2,0);
		collisionObject.GetComponent<TweenPosition>().to=new Vector3(42,-150,0);
		collisionObject.GetComponent<TweenPosition>().PlayForward();
		iTween.MoveTo(collisionObject.gameObject, iTween.Hash("position",new Vector3(-1.5f,-424,0), "time",1, "islocal",false,"delay",3));
		StartCoroutine("OnAnimFinishedHandler",collisionObject.gameObject);
	
		}
		else if(collisionObject.name=="stitcher" && this.gameObject.name=="stitch1Coll" && iTween.Count (collisionObject.gameObject)<=0 && !StaticVariables.stitch1Complete ){
			// Stitches go in order 1 to 4, because each later branch needs the previous stitch's
			// flag. Each branch removes its own collider, shows the image of this collider's
			// parent, and tweens the stitcher right from x -112 to 8 at that stitch's height.
			// OnAnimStitcherFinished then sends the stitcher back and moves the hint.
			collisionObject.tag="NotMove";
			StaticVariables.stitch1Complete=true;
			MSState.audioClipSound(6,0);
			Destroy(this.gameObject.GetComponent<BoxCollider2D>());
			collisionObject.transform.localPosition=new Vector3(-112,188,0);
			collisionObject.GetComponent<TweenPosition>().from=new Vector3(-112,188,0);
		collisionObject.GetComponent<TweenPosition>().to=new Vector3(8,188,0);
		collisionObject.GetComponent<TweenPosition>().enabled=true;
		GameObject.Find("cutOpenScreen4").GetComponent<Image>().enabled=false;
		this.gameObject.transform.parent.gameObject.GetComponent<Image>().enabled=true;
			StartCoroutine("OnAnimStitcherFinished",collisionObject.gameObject);
		}
		else if(collisionObject.name=="stitcher" && this.gameObject.name=="stitch2Coll" && iTween.Count (collisionObject.gameObject)<=0 && StaticVariables.stitch1Complete ){
			collisionObject.tag="NotMove";
			collisionObject.transform.localPosition=new Vector3(-112,84,0);
				Destroy(this.gameObject.GetComponent<BoxCollider2D>());
			MSState.audioClipSound(6,0);
			StaticVariables.stitch2Complete=true;
			collisionObject.GetComponent<TweenPosition>().from=new Vector3(-112,84,0);
		collisionObject.GetComponent<TweenPosition>().to=new Vector3(8,84,0);
		collisionObject.GetComponent<TweenPosition>().enabled=true;
		GameObject.Find("cutOpenScreen4").GetComponent<Image>().enabled=false;
		// Each later stitch also hides the cutOpenStitch image with the previous number, along
		// with cutOpenScreen4.
		GameObject.Find("cutOpenStitch1").GetComponent<Image>().enabled=false;
			this.gameObject.transform.parent.gameObject.GetComponent<Image>().enabled=true;
			StartCoroutine("OnAnimStitcherFinished",collisionObject.gameObject);
		}
		else if(collisionObject.name=="stitcher" && this.gameObject.name=="stitch3Coll" && iTween.Count (collisionObject.gameObject)<=0 && StaticVariables.stitch2Complete ){
			collisionObject.tag="NotMove";
			collisionObject.transform.localPosition=new Vector3(-112,-6,0);
				Destroy(this.gameObject.GetComponent<BoxCollider2D>());
			MSState.audioClipSound(6,0);
			StaticVariables.stitch3Complete=true;
			collisionObject.GetComponent<TweenPosition>().from=new Vector3(-112,-6,0);
		collisionObject.GetComponent<TweenPosition>().to=new Vector3(8,-6,0);
		collisionObject.GetComponent<TweenPosition>().enabled=true;
		GameObject.Find("cutOpenScreen4").GetComponent<Image>().enabled=false;
			this.gameObject.transform.parent.gameObject.GetComponent<Image>().enabled=true;
			GameObject.Find("cutOpenStitch2").GetComponent<Image>().enabled=false;
			StartCoroutine("OnAnimStitcherFinished",collisionObject.gameObject);
		}
		else if(collisionObject.name=="stitcher" && this.gameObject.name=="stitch4Coll" && iTween.Count (collisionObject.gameObject)<=0 && StaticVariables.stitch3Complete ){
			collisionObject.tag="NotMove";
			collisionObject.transform.localPosition=new Vector3(-112,-105,0);
				Destroy(this.gameObject.GetComponent<BoxCollider2D>());
			MSState.audioClipSound(6,0);
			StaticVariables.stitch4Complete=true;
			collisionObject.GetComponent<TweenPosition>().from=new Vector3(-112,-105,0);
		collisionObject.GetComponent<TweenPosition>().to=new Vector3(8,-105,0);
		collisionObject.GetComponent<TweenPosition>().enabled=true;
		GameObject.Find("cutOpenScreen4").GetComponent<Image>().enabled=false;
		GameObject.Find("cutOpenStitch3").GetComponent<Image>().enabled=false;
			this.gameObject.transform.parent.gameObject.GetComponent<Image>().enabled=true;
			StartCoroutine("OnAnimStitcherFinished",collisionObject.gameObject);
		}
		else if(collisionObject.name=="bandageTray" && this.gameObject.name=="bandage1Coll" && iTween.Count (collisionObject.gameObject)<=0 ){
			// The first bandage uses the TweenPosition already on the tray. The tray's own
			// collider is switched off during the pass so it can't fire other bandage targets, and
			// OnAnimbandageFinished switches it back on.
			collisionObject.tag="NotMove";
			Destroy(this.gameObject.GetComponent<BoxCollider2D>());
			collisionObject.GetComponent<BoxCollider2D>().enabled=false;
			MSState.audioClipSound(7,0.2f);
			StaticVariables.bandage1Complete=true;
			collisionObject.GetComponent<TweenPosition>().from=new Vector3(-3,175,0);
			collisionObject.GetComponent<TweenPosition>().to=new Vector3(-3,-304,0);
			collisionObject.GetComponent<TweenPosition>().enabled=true;
			GameObject.Find("bandage1").GetComponent<TweenScale>().enabled=true;
		GameObject.Find("handHint4").GetComponent<Image>().enabled=false;
		StartCoroutine("OnAnimbandageFinished",collisionObject.gameObject);
		}
		else if(collisionObject.name=="bandageTray" && this.gameObject.name=="bandage2Coll" && iTween.Count (collisionObject.gameObject)<=0 && StaticVariables.bandage1Complete ){
			collisionObject.tag="NotMove";
			MSState.audioClipSound(7,0.2f);
			Destroy(this.gameObject.GetComponent<BoxCollider2D>());
			// OnAnimbandageFinished destroys the tray's TweenPosition after each pass, so bandages
			// 2 to 5 add a new one before setting from and to. Moving AddComponent below these
			// GetComponent calls would leave them with nothing to configure.
			collisionObject.transform.gameObject.AddComponent<TweenPosition>();
				collisionObject.GetComponent<BoxCollider2D>().enabled=false;
			StaticVariables.bandage2Complete=true;
			collisionObject.GetComponent<TweenPosition>().from=new Vector3(-229,195,0);  
			collisionObject.GetComponent<TweenPosition>().to=new Vector3(206,195,0);
			collisionObject.GetComponent<TweenPosition>().enabled=true;
			GameObject.Find("bandage2").GetComponent<TweenScale>().enabled=true;
		GameObject.Find("handHint4").GetComponent<Image>().enabled=false;
			StartCoroutine("OnAnimbandageFinished",collisionObject.gameObject);
		}
		else if(collisionObject.name=="bandageTray" && this.gameObject.name=="bandage3Coll" && iTween.Count (collisionObject.gameObject)<=0 && StaticVariables.bandage2Complete ){
			collisionObject.tag="NotMove";
			MSState.audioClipSound(7,0.2f);
			Destroy(this.gameObject.GetComponent<BoxCollider2D>());
			collisionObject.transform.gameObject.AddComponent<TweenPosition>();
			collisionObject.GetComponent<BoxCollider2D>().enabled=false;
			StaticVariables.bandage3Complete=true;
			collisionObject.GetComponent<TweenPosition>().from=new Vector3(-229,56,0);  
			collisionObject.GetComponent<TweenPosition>().to=new Vector3(206,56,0);
			collisionObject.GetComponent<TweenPosition>().enabled=true;
			GameObject.Find("bandage3").GetComponent<TweenScale>().enabled=true;
		GameObject.Find("handHint4").GetComponent<Image>().enabled=false;
			StartCoroutine("OnAnimbandageFinished",collisionObject.gameObject);
		}
		else if(collisionObject.name=="bandageTray" && this.gameObject.name=="bandage4Coll" && iTween.Count (collisionObject.gameObject)<=0 && StaticVariables.bandage3Complete ){
			collisionObject.tag="NotMove";
			MSState.audioClipSound(7,0.2f);
			Destroy(this.gameObject.GetComponent<BoxCollider2D>());
			collisionObject.transform.gameObject.AddComponent<TweenPosition>();
			collisionObject.GetComponent<BoxCollider2D>().enabled=false;
			StaticVariables.bandage4Complete=true;
			collisionObject.GetComponent<TweenPosition>().from=new Vector3(-229,-52,0);  
			collisionObject.GetComponent<TweenPosition>().to=new Vector3(206,-52,0);
			collisionObject.GetComponent<TweenPosition>().enabled=true;
			GameObject.Find("bandage4").GetComponent<TweenScale>().enabled=true;
		GameObject.Find("handHint4").GetComponent<Image>().enabled=false;
			StartCoroutine("OnAnimbandageFinished",collisionObject.gameObject);
		}
		else if(collisionObject.name=="bandageTray" && this.gameObject.name=="bandage5Coll" && iTween.Count (collisionObject.gameObject)<=0 && StaticVariables.bandage4Complete ){
			collisionObject.tag="NotMove";
			MSState.audioClipSound(7,0.2f);
			Destroy(this.gameObject.GetComponent<BoxCollider2D>());
			collisionObject.transform.gameObject.AddComponent<TweenPosition>();
			collisionObject.GetComponent<BoxCollider2D>().enabled=false;
			StaticVariables.bandage5Complete=true;
			collisionObject.GetComponent<TweenPosition>().from=new Vector3(-209,-184,0);  
			collisionObject.GetComponent<TweenPosition>().to=new Vector3(266,-184,0);
			collisionObject.GetComponent<TweenPosition>().enabled=true;
			GameObject.Find("bandage5").GetComponent<TweenScale>().enabled=true;
		GameObject.Find("handHint4").GetComponent<Image>().enabled=false;
			StartCoroutine("OnAnimbandageFinished",collisionObject.gameObject);
		}
		else if(collisionObject.name=="kneeClipMove" && this.gameObject.name=="ClipColl" && iTween.Count (collisionObject.gameObject)<=0){
			// Knee clip: locks the clip tray, plays sound 8, pins the clip at (-90,-214) and hides
			// the first hint circle, all before the state reset below.
			GameObject.Find("kneeClipTray").tag="NotMove";
			MSState.audioClipSound(8,0);
		collisionObject.transform.localPosition=new Vector3(-90,-214,0);
		GameObject.Find("circleHint1").GetComponent<Image>().enabled=false;
		// The shared flags are reset when the knee clip is attached, and kneeClipAttach is set
		// again right after the reset. The reset therefore has to come before that line. The
		// patient index is kept, as this patient shows the clip.
		int characterNo=StaticVariables.CharacterNo;
		StaticVariables.resetAllVariables();
		StaticVariables.CharacterNo=characterNo;
		StartCoroutine("OnAnimKneeClipFinished",collisionObject.gameObject);
		StaticVariables.kneeClipAttach=true;
		}
		else if(collisionObject.name=="Tool1pickPieceTray" && this.gameObject.name=="piece1" && iTween.Count (collisionObject.gameObject)<=0){
			// Picking pieces: each piece needs the previous one on the tray. The piece hides
			// itself, the matching child image (index 0, 1 or 2) shows on the pick tool, and
			// PieceTray slides to (-134,-164).
			collisionObject.tag="NotMove";
		this.gameObject.GetComponent<Image>().enabled=false;
		StaticVariables.piece1OnTray=true;
		collisionObject.GetComponent<Image>().enabled=false;
			collisionObject.transform.GetChild(0).GetComponent<Image>().enabled=true;
			collisionObject.transform.localPosition=new Vector3(-26,-10,0);
		iTween.MoveTo(GameObject.Find("PieceTray"), iTween.Hash("position",new Vector3(-134,-164,0), "time",1, "islocal",true,"delay",0.1));
		}
		else if(collisionObject.name=="Tool1pickPieceTray" && this.gameObject.name=="piece2" && iTween.Count (collisionObject.gameObject)<=0 && StaticVariables.piece1OnTray){
			collisionObject.tag="NotMove";
		this.gameObject.GetComponent<Image>().enabled=false;
		StaticVariables.piece2OnTray=true;
		collisionObject.GetComponent<Image>().enabled=false;
			collisionObject.transform.GetChild(1).GetComponent<Image>().enabled=true;
			collisionObject.transform.localPosition=new Vector3(-26,-10,0);
		iTween.MoveTo(GameObject.Find("PieceTray"), iTween.Hash("position",new Vector3(-134,-164,0), "time",1, "islocal",true,"delay",0.1));
		}
		else if(collisionObject.name=="Tool1pickPieceTray" && this.gameObject.name=="piece3" && iTween.Count (collisionObject.gameObject)<=0 && StaticVariables.piece2OnTray){
			collisionObject.tag="NotMove";
		this.gameObject.GetComponent<Image>().enabled=false;
		StaticVariables.piece3OnTray=true;
		collisionObject.GetComponent<Image>().enabled=false;
			collisionObject.transform.GetChild(2).GetComponent<Image>().enabled=true;
			collisionObject.transform.localPosition=new Vector3(-26,-10,0);
		iTween.MoveTo(GameObject.Find("PieceTray"), iTween.Hash("position",new Vector3(-134,-164,0), "time",1, "islocal",true,"delay",0.1));
		}
		else if(collisionObject.name=="Tool1pickPieceTray" && this.gameObject.name=="PieceTray" && iTween.Count (collisionObject.gameObject)<=0){
			// The drop checks the highest piece flag first, so piece3 set means all three were
			// taken: the last piece drops and the fourth screen opens. Otherwise the latest piece
			// is released, it and the tray slide off to x -700, the tool goes back to (187,-440)
			// and the hint moves to the next piece.
			MSState.audioClipSound(10,0);
			if(StaticVariables.piece3OnTray){
		// Each dropped piece is placed at (-64,-128) and shown before iTween slides it off after
		// half a second.
		GameObject.Find("piece3").transform.localPosition=new Vector3(-64,-128,0);
		GameObject.Find("piece3").GetComponent<Image>().enabled=true;
		collisionObject.transform.GetChild(2).GetComponent<Image>().enabled=false;
		iTween.MoveTo(GameObject.Find("piece3"), iTween.Hash("position",new Vector3(-700,-164,0), "time",1, "islocal",true,"delay",0.5));
		GameObject.Find("FourthBg").GetComponent<Image>().enabled=true;
			GameObject.Find("FourthBg").transform.SetAsLastSibling();
			FourthScreen.SetActive(true);
			FourthScreen.transform.SetAsLastSibling();
			GameObject.Find("HomeButton2").GetComponent<Image>().enabled=true;
			GameObject.Find("HomeButton2").transform.SetAsLastSibling();
		GameObject.Find("ThirdScreen").SetActive(false);
		GameObject.Find("TransparentBg").GetComponent<Image>().enabled=false;
			}
			else if(StaticVariables.piece2OnTray){
		GameObject.Find("piece2").transform.localPosition=new Vector3(-64,-128,0);
		GameObject.Find("piece2").GetComponent<Image>().enabled=true;
		collisionObject.transform.GetChild(1).GetComponent<Image>().enabled=false;
					GameObject.Find("circleHint3").transform.localPosition=new Vector3(127.0f,25,0);
		iTween.MoveTo(GameObject.Find("piece2"), iTween.Hash("position",new Vector3(-700,-164,0), "time",1, "islocal",true,"delay",0.5));
		iTween.MoveTo(GameObject.Find("PieceTray"), iTween.Hash("position",new Vector3(-700,-164,0), "time",1, "islocal",true,"delay",0.5));
		collisionObject.GetComponent<Image>().enabled=true;
		iTween.MoveTo(collisionObject.gameObject, iTween.Hash("position",new Vector3(187,-440,0), "time",1, "islocal",true,"delay",0.1));
		}
			else if(StaticVariables.piece1OnTray){
		GameObject.Find("piece1").transform.localPosition=new Vector3(-64,-128,0);
		GameObject.Find("piece1").GetComponent<Image>().enabled=true;
		collisionObject.transform.GetChild(0).GetComponent<Image>().enabled=false;
					GameObject.Find("circleHint3").transform.localPosition=new Vector3(-36.0f,107,0);
		iTween.MoveTo(GameObject.Find("piece1"), iTween.Hash("position",new Vector3(-700,-164,0), "time",1, "islocal",true,"delay",0.5));
		iTween.MoveTo(GameObject.Find("PieceTray"), iTween.Hash("position",new Vector3(-700,-164,0), "time",1, "islocal",true,"delay",0.5));
		collisionObject.GetComponent<Image>().enabled=true;
		iTween.MoveTo(collisionObject.gameObject, iTween.Hash("position",new Vector3(187,-440,0), "time",1, "islocal",true,"delay",0.1));
			}
		}
		//=================================FOURTH SCREEN COLLISION=====
		else if(collisionObject.name=="cleaner" && this.gameObject.name=="pimple1" && iTween.Count (collisionObject.gameObject)<=0){
		// Pimples are cleared in order 1 to 4. Each one sets gravityScale to 1 so the pimple's
		// Rigidbody2D falls away, pins the cleaner next to it and lets cleanerMoveBack return the
		// tool. The hint then moves to the next pimple, except after pimple4, where
		// cleanerMoveBack places it.
		MSState.audioClipSound(11,0.1f);
			collisionObject.tag="NotMove";
			this.gameObject.GetComponent<Rigidbody2D>().gravityScale=1;
			StaticVariables.pimple1Remove=true;
			GameObject.Find("circleHint3").transform.localPosition=new Vector3(88,85,0);
			collisionObject.transform.localPosition=new Vector3(-172,17,0);
			StartCoroutine("cleanerMoveBack",collisionObject.gameObject);
		}
		else if(collisionObject.name=="cleaner" && this.gameObject.name=="pimple2" && iTween.Count (collisionObject.gameObject)<=0 && StaticVariables.pimple1Remove){
		MSState.audioClipSound(11,0.1f);
			collisionObject.tag="NotMove";
			this.gameObject.GetComponent<Rigidbody2D>().gravityScale=1;
			StaticVariables.pimple2Remove=true;
			collisionObject.transform.localPosition=new Vector3(-24,24,0);
				GameObject.Find("circleHint3").transform.localPosition=new Vector3(-67,-10,0);
			StartCoroutine("cleanerMoveBack",collisionObject.gameObject);
		}
		else if(collisionObject.name=="cleaner" && this.gameObject.name=="pimple3" && iTween.Count (collisionObject.gameObject)<=0 && StaticVariables.pimple2Remove){
		MSState.audioClipSound(11,0.1f);
			collisionObject.tag="NotMove";
			this.gameObject.GetComponent<Rigidbody2D>().gravityScale=1;
			StaticVariables.pimple3Remove=true;
			collisionObject.transform.localPosition=new Vector3(-180,-70,0);
				GameObject.Find("circleHint3").transform.localPosition=new Vector3(57,-18,0);
			StartCoroutine("cleanerMoveBack",collisionObject.gameObject);
		}
		else if(collisionObject.name=="cleaner" && this.gameObject.name=="pimple4" && iTween.Count (collisionObject.gameObject)<=0 && StaticVariables.pimple3Remove){
		MSState.audioClipSound(11,0.1f);
			collisionObject.tag="NotMove";
			this.gameObject.GetComponent<Rigidbody2D>().gravityScale=1;
			StaticVariables.pimple4Remove=true;
			collisionObject.transform.localPosition=new Vector3(-51,-75,0);
			StartCoroutine("cleanerMoveBack",collisionObject.gameObject);
		}
		else if(collisionObject.name=="stappler" && this.gameObject.name=="stappler1" && iTween.Count (collisionObject.gameObject)<=0 ){
		// Stapler: stappler1 fires once because its collider is destroyed; stappler2 needs
		// stappler1Done, and stapplerFinish switches screens one second later.
		MSState.audioClipSound(12,0);
				GameObject.Find("circleHint3").transform.localPosition=new Vector3(44,55,0);
			Destroy(this.gameObject.GetComponent<BoxCollider2D>());
			this.gameObject.GetComponent<Image>().enabled=true;
			StaticVariables.stappler1Done=true;
		}
		else if(collisionObject.name=="stappler" && this.gameObject.name=="stappler2" && iTween.Count (collisionObject.gameObject)<=0 && StaticVariables.stappler1Done){
		MSState.audioClipSound(12,0);
			Destroy(this.gameObject.GetComponent<BoxCollider2D>());
			this.gameObject.GetComponent<Image>().enabled=true;
			StaticVariables.stappler2Done=true;
			StartCoroutine("stapplerFinish",collisionObject.gameObject);
		}
	}

	/// <summary>
	/// Runs after the knee clip is attached: waits two seconds, shows CongratesPopup on top, swaps
	/// HomeButton2 for HomeBtn and calls ShowAd every time, unlike the alternating ad at the
	/// microscope step.
	/// </summary>
	IEnumerator OnAnimKneeClipFinished(GameObject gobject){
		yield return new WaitForSeconds (2.0f);
		GameObject.Find("CongratesPopup").GetComponent<Image>().enabled=true;
		GameObject.Find("CongratesPopup").gameObject.transform.SetAsLastSibling();
			GameObject.Find("HomeButton2").GetComponent<Image>().enabled=false;
			GameObject.Find("HomeBtn").GetComponent<Image>().enabled=true;
			GameObject.Find("HomeBtn").gameObject.transform.SetAsLastSibling();
			ShowAd ();
	}
	/// <summary>
	/// Puts the clamp tray back 0.6 seconds after the first clamp lands, shows it and untags it so
	/// it can be dragged again.
	/// </summary>
	IEnumerator clampMoveOnTray(GameObject gobject){
		yield return new WaitForSeconds (0.6f);
		GameObject.Find("clamp").transform.localPosition=new Vector3(74,-418,0);
		GameObject.Find("clamp").GetComponent<Image>().enabled=true;
			GameObject.Find("clamp").tag="Untagged";
	}

	/// <summary>
	/// Leaves the third screen one second after the second staple, raising the fourth screen with
	/// the same sibling order as the other screen switches; Tool3Tray is locked first.
	/// </summary>
	IEnumerator stapplerFinish(GameObject gobject){
		yield return new WaitForSeconds (1.0f);
			GameObject.Find("Tool3Tray").tag="NotMove";
			GameObject.Find("ThirdScreen").SetActive(false);
		GameObject.Find("TransparentBg").GetComponent<Image>().enabled=false;
		GameObject.Find("FourthBg").GetComponent<Image>().enabled=true;
			GameObject.Find("FourthBg").transform.SetAsLastSibling();
			FourthScreen.SetActive(true);
			FourthScreen.transform.SetAsLastSibling();
			GameObject.Find("HomeButton2").GetComponent<Image>().enabled=true;
			GameObject.Find("HomeButton2").transform.SetAsLastSibling();
	}
	/// <summary>
	/// Public, and also called by name through Invoke; shows handHint3 and moves it from (-11,103)
	/// to (3,-7).
	/// </summary>
	public void hintVisible(){
		GameObject.Find("handHint3").GetComponent<Image>().enabled=true;
			GameObject.Find("handHint3").GetComponent<TweenPosition>().from=new Vector3(-11,103.0f,0);
			GameObject.Find("handHint3").GetComponent<TweenPosition>().to=new Vector3(3,-7,0);
			GameObject.Find("handHint3").GetComponent<TweenPosition>().PlayForward();
	}
	/// <summary>
	/// Sends the cleaner to (-179,-448) after half a second and untags it after one second. After
	/// the fourth pimple it is locked again, Tool2InfectionTray is unlocked with its rotation
	/// tween, and the hint goes to (4,94). Because the tag is set to Untagged and then NotMove, the
	/// final tag is NotMove only in that last case.
	/// </summary>
	IEnumerator cleanerMoveBack(GameObject gobject){
		iTween.MoveTo(gobject,iTween.Hash("position",new Vector3(-179,-448,0), "time",1, "islocal",true,"delay",0.5));
		yield return new WaitForSeconds(1.0f);
		gobject.tag="Untagged";
		if(StaticVariables.pimple4Remove){
			GameObject.Find("Tool2InfectionTray").tag="Untagged";
			GameObject.Find("Tool2InfectionTray").GetComponent<TweenRotation>().enabled=true;
		gobject.tag="NotMove";
		GameObject.Find("circleHint3").transform.localPosition=new Vector3(4f,94,0);
		}
	}
	/// <summary>
	/// Waits 0.6 seconds for the stitch tween, stops it, sends the stitcher back and unlocks it 0.5
	/// seconds later. The chain tests the highest stitch first: after stitch 1 the hint moves to y
	/// 54, after 2 to -34 and after 3 to -134. After 4 the stitcher stays locked and the bandage
	/// tray and its hand hint take over.
	/// </summary>
	IEnumerator OnAnimStitcherFinished(GameObject gobject){
		yield return new WaitForSeconds (0.6f);
		gobject.GetComponent<TweenPosition>().enabled=false;
		iTween.MoveTo(gobject, iTween.Hash("position",new Vector3(-175,-434,0), "time",1, "islocal",true,"delay",0.1));
		yield return new WaitForSeconds(0.5f);
		gobject.tag="Untagged";
		if(StaticVariables.stitch4Complete){
		gobject.tag="NotMove";
			GameObject.Find("bandageTray").tag="Untagged";
			GameObject.Find("bandageTray").GetComponent<TweenRotation>().enabled=true;
			GameObject.Find("circleHint4").GetComponent<Image>().enabled=false;
			GameObject.Find("handHint4").GetComponent<Image>().enabled=true;
				GameObject.Find("handHint4").GetComponent<TweenPosition>().from=new Vector3(-85,236,0);
			GameObject.Find("handHint4").GetComponent<TweenPosition>().to=new Vector3(-85,-260,0);
			GameObject.Find("handHint4").GetComponent<TweenPosition>().PlayForward();
		}
		else if(StaticVariables.stitch3Complete){
			GameObject.Find("circleHint4").transform.localPosition=new Vector3(0,-134,0);
		}
		else if(StaticVariables.stitch2Complete){
			GameObject.Find("circleHint4").transform.localPosition=new Vector3(0,-34,0);
		}
		else if(StaticVariables.stitch1Complete){
			GameObject.Find("circleHint4").transform.localPosition=new Vector3(0,54 ,0);
		}
	}

	/// <summary>
	/// 1.5 seconds after the second crack fill, shows the Tool3Tray image again and hides the tool.
	/// With crack2Filled set, it unlocks the stapler, starts its rotation tween, stops the tray's
	/// rotation and shows the hint at (-52,55).
	/// </summary>
	IEnumerator OnAnimFinishedHandler(GameObject gobject){
		yield return new WaitForSeconds (1.5f);
			GameObject.Find("Tool3Tray").GetComponent<Image>().enabled=true;
		gobject.GetComponent<Image>().enabled=false;
		if(StaticVariables.crack2Filled){
		GameObject.Find("stappler").tag="Untagged";
		GameObject.Find("stappler").GetComponent<TweenRotation>().enabled=true;
		GameObject.Find("Tool3Tray").GetComponent<TweenRotation>().enabled=false;
		GameObject.Find("circleHint3").GetComponent<Image>().enabled=true;
		GameObject.Find("circleHint3").transform.localPosition=new Vector3(-52,55,0);
		}
	}
	/// <summary>
	/// 1.5 seconds after each pass, sends the bandage tray back and drops its TweenPosition, which
	/// the next pass adds again. It then unlocks the tray and switches its collider back on, and
	/// 0.4 seconds later reads the highest bandage flag to place the next hint. After bandage5 the
	/// fourth screen and its backgrounds hide, the leg's first child image shows, and the knee clip
	/// tray and clip slide to x 1.
	/// </summary>
	IEnumerator OnAnimbandageFinished(GameObject gobject){
		yield return new WaitForSeconds (1.5f);
	iTween.MoveTo(gobject, iTween.Hash("position",new Vector3(124,-423,0), "time",1, "islocal",true,"delay",0.1));
		Destroy(gobject.GetComponent<TweenPosition>());
	gobject.tag="Untagged";
		gobject.GetComponent<BoxCollider2D>().enabled=true;
		yield return new WaitForSeconds(0.4f);
		if(StaticVariables.bandage5Complete){
			GameObject.Find("SecondBg").SetActive(false);
			GameObject.Find("TransparentBg").GetComponent<Image>().enabled=false;
			GameObject.Find("knee").GetComponent<Image>().enabled=false;
			GameObject.Find("FourthBg").GetComponent<Image>().enabled=false;
			GameObject.Find("leg").GetComponent<Image>().enabled=false;
			GameObject.Find("leg").transform.GetChild(0).GetComponent<Image>().enabled=true;
			FourthScreen.SetActive(false);
			iTween.MoveTo(GameObject.Find("kneeClipTray"), iTween.Hash("position",new Vector3(1.0f,-424,0), "time",1, "islocal",true,"delay",0.1));
			iTween.MoveTo(GameObject.Find("kneeClipMove"), iTween.Hash("position",new Vector3(1.0f,-424,0), "time",1, "islocal",true,"delay",0.1));
			GameObject.Find("circleHint1").GetComponent<Image>().enabled=true;
			
		}
		else if(StaticVariables.bandage4Complete){
			GameObject.Find("handHint4").GetComponent<Image>().enabled=true;
			GameObject.Find("handHint4").GetComponent<TweenPosition>().from=new Vector3(-302.0f,-185,0);
			GameObject.Find("handHint4").GetComponent<TweenPosition>().to=new Vector3(160,-208,0);
			GameObject.Find("handHint4").GetComponent<TweenPosition>().PlayForward();
		}
		else if(StaticVariables.bandage3Complete){
			GameObject.Find("handHint4").GetComponent<Image>().enabled=true;
			GameObject.Find("handHint4").GetComponent<TweenPosition>().from=new Vector3(-302.0f,-58,0);
			GameObject.Find("handHint4").GetComponent<TweenPosition>().to=new Vector3(138,-84,0);
			GameObject.Find("handHint4").GetComponent<TweenPosition>().PlayForward();
		}
		else if(StaticVariables.bandage2Complete){
			GameObject.Find("handHint4").GetComponent<Image>().enabled=true;
			GameObject.Find("handHint4").GetComponent<TweenPosition>().from=new Vector3(-302.0f,67,0);
			GameObject.Find("handHint4").GetComponent<TweenPosition>().to=new Vector3(151,32,0);
			GameObject.Find("handHint4").GetComponent<TweenPosition>().PlayForward();
		}
		else if(StaticVariables.bandage1Complete){
			GameObject.Find("handHint4").GetComponent<Image>().enabled=true;
			GameObject.Find("handHint4").GetComponent<TweenPosition>().from=new Vector3(-232.0f,224,0);
			GameObject.Find("handHint4").GetComponent<TweenPosition>().to=new Vector3(170,132,0);
			GameObject.Find("handHint4").GetComponent<TweenPosition>().PlayForward();
			// After the first bandage, the tray turns to z 175 over 0.2 seconds and its rotation
			// tween stops, so the next pass starts from that angle.
			iTween.RotateTo(GameObject.Find("bandageTray"),iTween.Hash("z",175,"time",0.2,"delay",0.5f));
			GameObject.Find("bandageTray").GetComponent<TweenRotation>().enabled=false;
		}
	}

	/// <summary>
	/// Three seconds after the tweezer starts, stops its tween and fades the blood out over 0.5
	/// seconds. It opens the x-ray tray only if the x-ray step hasn't happened, then sends the
	/// tweezer back to (-241,-454).
	/// </summary>
	IEnumerator StopMove(GameObject gobject){
	yield return new WaitForSeconds (3);
		gobject.GetComponent<TweenPosition>().enabled=false;
		GameObject.Find("blood").GetComponent<Image>().CrossFadeAlpha(0,0.5f,true);
		if(!StaticVariables.xrayCollide){
		GameObject.Find("xrayTray").tag="Untagged";
		GameObject.Find("xrayTray").GetComponent<TweenRotation>().enabled=true;
		}
		iTween.MoveTo(gobject.gameObject, iTween.Hash("position",new Vector3(-241,-454,0), "time",1, "islocal",true,"delay",0.1,"isRunning",false));

	}
	/// <summary>
	/// Builds the alpha of cottonlotion back up in two steps 0.3 seconds apart; on the first run
	/// fadeLotion goes from 0 to 0.5 to 1.0. After another 1.5 seconds the tweezer goes back, and
	/// the knife is unlocked with its rotation tween started.
	/// </summary>
	IEnumerator StopCottonTweezer(GameObject gobject){
		yield return new WaitForSeconds(0.3f);
		fadeLotion+=0.5f;
		GameObject.Find("cottonlotion").GetComponent<Image>().CrossFadeAlpha(fadeLotion,0.01f,true);
		yield return new WaitForSeconds(0.3f);
		fadeLotion+=0.5f;
		GameObject.Find("cottonlotion").GetComponent<Image>().CrossFadeAlpha(fadeLotion,0.01f,true);
		yield return new WaitForSeconds(1.5f);
		gobject.GetComponent<TweenPosition>().enabled=false;
		GameObject.Find("knife").tag="Untagged";
		iTween.MoveTo(gobject.gameObject, iTween.Hash("position",new Vector3(-222,-418,0), "time",1, "islocal",true,"delay",0.1,"isRunning",false));
		GameObject.Find("knife").GetComponent<TweenRotation>().enabled=true;
	}
	/// <summary>
	/// Keeps the x-ray tray locked and waits five seconds while the image shows. It then drops the
	/// x-ray to (-65,-437) over half a second, hides it and its surgery image, and shows the tray
	/// there again. One second later it unlocks the Injection and shows the arrow hint.
	/// </summary>
	IEnumerator xrayMove(GameObject gobject){
		GameObject.Find("xrayTray").tag="NotMove";
		yield return new WaitForSeconds(5);
		iTween.MoveTo(gobject, iTween.Hash("position",new Vector3(-65,-437,0), "time",0.5, "islocal",true));
		yield return new WaitForSeconds(0.6f);
		gobject.GetComponent<Image>().enabled=false;
		gobject.transform.GetChild(StaticVariables.kneeSurgeryNo).GetComponent<Image>().enabled=false;
		GameObject.Find("xrayTray").transform.localPosition=new Vector3(-65,-437,0);
		GameObject.Find("xrayTray").GetComponent<TweenRotation>().enabled=false;
			GameObject.Find("xrayTray").GetComponent<Image>().enabled=true;
		
		yield return new WaitForSeconds(1.0f);
		GameObject.Find("Injection").tag="Untagged";
		GameObject.Find("arrow").GetComponent<Image>().enabled=true;
		GameObject.Find("arrow").GetComponent<TweenPosition>().from=new Vector3(-252,-12,0);
		GameObject.Find("arrow").GetComponent<TweenPosition>().to=new Vector3(-240,-16,0);
		GameObject.Find("arrow").GetComponent<TweenPosition>().PlayForward();
		GameObject.Find("Injection").GetComponent<TweenRotation>().enabled=true;
		
	}
	/// <summary>
	/// After a bone step the clamp turns to z 0 after 1.2 seconds and moves to (-9,-445) a second
	/// later. After another second the moving copy hides and Tool1clamp reappears unlocked at
	/// (-176,-445). The highest bone flag then decides: after bone3 the clamp is locked again and
	/// the piece tray unlocked; after bone1 or bone2 the hint moves on and the clamp's rotation
	/// tween restarts.
	/// </summary>
	IEnumerator clampHandle(GameObject gobject){
		yield return new WaitForSeconds(1.2f);
		iTween.RotateTo(gobject, iTween.Hash("z",0));
		yield return new WaitForSeconds(1.0f);
		
		iTween.MoveTo(gobject.gameObject, iTween.Hash("position",new Vector3(-9f,-445f,0), "time",1, "islocal",true));
		yield return new WaitForSeconds(1.0f);
			GameObject.Find("Tool1clamp").tag="Untagged";
		gobject.GetComponent<Image>().enabled=false;
		GameObject.Find("Tool1clamp").GetComponent<Image>().enabled=true;
		GameObject.Find("Tool1clamp").transform.localPosition=new Vector3(-176,-445,0);
		GameObject.Find("circleHint3").GetComponent<Image>().enabled=true;
		if(StaticVariables.bone3Surgery){
		GameObject.Find("Tool1pickPieceTray").tag="Untagged";   
		GameObject.Find("Tool1clamp").tag="NotMove";
		GameObject.Find("Tool1pickPieceTray").GetComponent<TweenRotation>().enabled=true;
					GameObject.Find("circleHint3").transform.localPosition=new Vector3(-127,23,0);
		}
		else if(StaticVariables.bone2Surgery){
					GameObject.Find("circleHint3").transform.localPosition=new Vector3(-87,-78,0);
			GameObject.Find("Tool1clamp").GetComponent<TweenRotation>().enabled=true;
		}
		else if(StaticVariables.bone1Surgery){
			GameObject.Find("circleHint3").transform.localPosition=new Vector3(-70,93,0);
			GameObject.Find("Tool1clamp").GetComponent<TweenRotation>().enabled=true;
		}
	}

	/// <summary>
	/// Awake runs before Start, so Unity Ads is initialized with gameID before any step can call
	/// ShowAd; the second argument is test mode, set to false, and each instance of this component
	/// makes this call.
	/// </summary>
	void Awake()
	{
		
		Advertisement.Initialize (gameID, false);
		
	}
	/// <summary>
	/// Shows an ad when Unity Ads reports one ready, and otherwise hands off to AlternateAdCall
	/// with the argument "AdFail".
	/// </summary>
	public void ShowAd(string zone = "") {
		if (Advertisement.IsReady()) {
			
			Advertisement.Show();
		}
		
		else {
			AlternateAdCall.CallInterstitialAd("AdFail");
		}
	}
	
}

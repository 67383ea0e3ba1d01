/*
 * Runs drag-and-drop for the tool images in a step-by-step procedure scene. BeginDrag, Drag and
 * EndDrag each take the dragged RectTransform and branch on its name, while StaticVariables flags
 * and the "NotMove" tag decide which tools may move and which steps are done. For most tray tools,
 * the tray image is hidden and a separate "Move" copy follows the pointer. On release both fly
 * back with iTween, and a delayed Invoke or coroutine swaps their visibility again. BeginDrag must
 * run first, because it records the return position and the tool name that EndDrag checks.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using System.Linq;

public class TouchTools : MonoBehaviour
{

    /// <summary>
    /// Position of the image when its drag began, and the target that EndDrag and
    /// fillingToolsMoveBack return things to. It is only set when the image is movable and has no
    /// running iTween, so a drag started mid-flight keeps the previous value.
    /// </summary>
    private Vector3 startingPoint;
	private GameObject xrayTray;
	private GameObject xrayMove;
	public GameObject secondScreen;
	public GameObject MainTools;
	/// <summary>
	/// Pointer position from the previous Drag call. The knife branch compares its y to detect
	/// downward strokes.
	/// </summary>
	private Vector2 lastTouchPosition;
	public GameObject cut;
	public GameObject clampTray;
	public GameObject clampMove1;
	public GameObject clampMove2;
	public GameObject microscopeTray;
	public GameObject microscopeMove;
	public GameObject tool1ClampTray;
	public GameObject tool1ClampMove;
	public GameObject infectionClearTray;
	public GameObject infectionClearMove;
	public GameObject boneFillingTray;
	public GameObject boneFillingMove;
	public GameObject clipToolTray;
	public GameObject clipToolMove;
	public GameObject[] character;
	/// <summary>
	/// Captured in BeginDrag so these two items return to where their own drag began, not to
	/// startingPoint.
	/// </summary>
	private Vector3 injectionInitialPos;
	private Vector3 clothInitialPos;
	private audioPlay MSState;
	private AudioSource MSState2;
	/// <summary>
	/// Name from the last BeginDrag. EndDrag acts only when the released image has this name.
	/// </summary>
	private string ToolName;
	public GameObject HomeBtn2;

    // Use this for initialization
    void Start()
    {
		MSState = GameObject.Find ("ClipSound").GetComponent<audioPlay> ();
		MSState2 = GameObject.Find ("ClipSound2").GetComponent<AudioSource> ();
		// Index 2 selects injectionClip in audioPlay.
		MSState.audioClipSound (2, 0);
		xrayTray=GameObject.Find("xrayTray");
		xrayMove=GameObject.Find("xrayMove");
		// CharacterNo must be a valid index into the character array.
		character[StaticVariables.CharacterNo].SetActive (true);
		// First call after 1.5 seconds, then every 1.5 seconds.
		InvokeRepeating ("ToggleEyes", 1.5f,1.5f);
		GameObject.Find("arrow").GetComponent<TweenPosition>().from=new Vector3(-227f, -104f, 0);
		GameObject.Find("arrow").GetComponent<TweenPosition>().to=new Vector3(-190, -116, 0);
		GameObject.Find("arrow").GetComponent<TweenPosition>().PlayForward();
    }

	void ToggleEyes()
	{
		// Flips the Image on the character's second child, so with the 1.5 second repeat it is
		// shown for 1.5 seconds and hidden for 1.5 seconds.
		if(character[StaticVariables.CharacterNo].transform.GetChild (1).GetComponent<Image>().enabled)
		{
			character[StaticVariables.CharacterNo].transform.GetChild (1).GetComponent<Image>().enabled=false;
		}
		else
		{
			character[StaticVariables.CharacterNo].transform.GetChild (1).GetComponent<Image>().enabled=true;
		}
			
	}

	private void Update()
	{
		// Checked every frame; once kneeClipAttach is set, the first child's Image is shown, and
		// nothing here hides it again.
		if (StaticVariables.kneeClipAttach)
		{
			character[StaticVariables.CharacterNo].transform.GetChild (0).GetComponent<Image>().enabled = true;
		}
	}

	/// <summary>
	/// Moves the image to the end of its siblings so it draws over the others. For tray tools it
	/// hides the tray and shows the Move copy on top.
	/// </summary>
	public void BeginDrag(RectTransform image)
	{
		image.gameObject.transform.SetAsLastSibling();
		ToolName = image.name; 

		if(image.name=="xrayTray" && image.gameObject.tag != "NotMove")
		{
			xrayTray = image.gameObject;
			image.GetComponent<Image>().enabled=false;
			xrayMove.GetComponent<Image>().enabled=true;
			xrayMove.transform.SetAsLastSibling();
			image.GetComponent<TweenRotation>().enabled=false;
		}
		else if(image.name=="clamp" && image.gameObject.tag != "NotMove")
		{
			clampTray = image.gameObject;
			image.GetComponent<Image>().enabled=false;
			// Drag and EndDrag read the same flag to choose which clamp copy they move.
			if(!StaticVariables.ClampCollWithColl1){
				clampMove1.GetComponent<Image>().enabled=true;
				clampMove1.transform.SetAsLastSibling();

			}
			else{
				clampMove2.GetComponent<Image>().enabled=true;	
				clampMove2.transform.SetAsLastSibling();
			}
		}
		else if(image.name=="microscopeTray" && image.gameObject.tag != "NotMove")
		{
			microscopeTray = image.gameObject;
			image.GetComponent<Image>().enabled=false;
			microscopeMove.GetComponent<Image>().enabled=true;
			microscopeMove.transform.SetAsLastSibling();
		}
		else if(image.name=="Tool1clamp" && image.gameObject.tag != "NotMove")
		{
			tool1ClampTray = image.gameObject;
			image.GetComponent<Image>().enabled=false;
			tool1ClampMove.GetComponent<Image>().enabled=true;
			tool1ClampMove.transform.SetAsLastSibling();
		}
		else if(image.name=="Tool2InfectionTray" && image.gameObject.tag != "NotMove")
		{
			MSState2.Play ();
			infectionClearTray = image.gameObject;
			image.GetComponent<Image>().enabled=false;
			infectionClearMove.GetComponent<Image>().enabled=true;
			infectionClearMove.transform.GetChild (0).GetComponent<Image> ().enabled = true;
			infectionClearMove.transform.GetChild (1).GetComponent<Image> ().enabled = true;
			infectionClearMove.transform.GetChild (0).GetComponent<TweenRotation>().PlayForward();
			infectionClearMove.transform.SetAsLastSibling();
		}
		else if(image.name=="Tool3Tray" && image.gameObject.tag != "NotMove")
		{
			boneFillingTray = image.gameObject;
			image.GetComponent<Image>().enabled=false;
			boneFillingMove.GetComponent<Image>().enabled=true;
			boneFillingMove.transform.SetAsLastSibling();
		}
		else if(image.name=="kneeClipTray" && image.gameObject.tag != "NotMove")
		{
			clipToolTray = image.gameObject;
			image.GetComponent<Image>().enabled=false;
			clipToolMove.GetComponent<Image>().enabled=true;
			clipToolMove.transform.SetAsLastSibling();
		}

		if(image.name=="Injection")
		{
			injectionInitialPos=image.transform.position;
			image.GetComponent<TweenRotation>().enabled=false;
		}
		else if(image.name=="clothTray")
		{
			clothInitialPos=image.transform.position;
			image.GetComponent<TweenRotation>().enabled=false;
		}

		// A positive iTween.Count means the image is still animating, for example flying back from
		// a previous drag, so its tween and startingPoint are left alone. Every other movable
		// image except Light needs a TweenRotation here.
		if(iTween.Count(image.gameObject) <= 0 && image.tag != "NotMove")
		{
			if (image.name == "Light") {
				image.GetComponent<TweenScale> ().enabled = false;
			} else {
				image.GetComponent<TweenRotation> ().enabled = false;
			}
			startingPoint = image.position;
		}
	}

	/// <summary>
	/// Moves the dragged image or its Move copy to the pointer and runs the injection handle and
	/// knife steps. ScreenToWorldPoint with z 10 projects the pointer onto the plane 10 units in
	/// front of the main camera.
	/// </summary>
	public void Drag(RectTransform image)
	{
		if(image.name=="tweezer" && image.gameObject.tag != "NotMove")
		{
			GameObject.Find("arrow").GetComponent<Image>().enabled=true;
			image.GetComponent<TweenRotation>().enabled=false;
		}
		else if(image.name=="xrayTray" && image.gameObject.tag != "NotMove" && !StaticVariables.xrayCollide)
		{
			// While xrayCollide is set the copy stops following, though the tray itself still
			// follows through the general move at the end.
			xrayMove.transform.position =  Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
			GameObject.Find("arrow").GetComponent<Image>().enabled=true;
		}
		else if(image.name=="Injection" && image.gameObject.tag != "NotMove")
		{
			GameObject.Find("arrow").GetComponent<Image>().enabled=true;
		}
		else if(image.name=="clamp" && image.gameObject.tag != "NotMove")
		{
			if(!StaticVariables.ClampCollWithColl1){
				clampMove1.transform.position =  Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
			}
			else{
				clampMove2.transform.position =  Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
			}
		}
		else if(image.name=="microscopeTray" && image.gameObject.tag != "NotMove")
		{
			microscopeMove.transform.position =  Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
		}
		else if(image.gameObject.tag != "NotMove" && image.name=="InjHandle" && StaticVariables.InjectionMoveToHand && !StaticVariables.InjectionHandleDrag)
		{
			// The flag is set first so this runs once even though Drag fires repeatedly, and only
			// after InjectionMoveToHand is true.
			StaticVariables.InjectionHandleDrag=true;
			MSState.audioClipSound (2, 0.1f);
			iTween.MoveTo(image.transform.gameObject, iTween.Hash(	"y" , -43, "time", 2, "islocal", true, "delay", 0.1));
			iTween.ScaleTo(GameObject.Find("filling"), iTween.Hash(	"y" , 0.24, "time", 1));
			GameObject.Find("arrow").GetComponent<Image>().enabled=false;

			StartCoroutine("InjAnim", image.transform.parent.gameObject);

		}
		else if (image.gameObject.tag == "NotMove" && image.name == "knife" && StaticVariables.knifeCollide && !StaticVariables.CutShowComplete)
		{
			// The knife must be tagged NotMove, so the general move below skips it and it only
			// slides down in 2 unit steps.
			GameObject.Find ("circleHint").GetComponent<Image> ().enabled = false;
			GameObject.Find ("handHint2").GetComponent<Image> ().enabled = true;
			// Each call with the pointer lower than on the previous call adds 0.005 to the cut's y
			// scale, so growing it by 1 takes 200 such calls.
			if (Input.mousePosition.y < lastTouchPosition.y && cut.transform.localScale.y < 1) {
				image.localPosition = new Vector3 (image.localPosition.x, image.localPosition.y - 2f, 0);
				cut.transform.localScale = new Vector3 (1, cut.transform.localScale.y + 0.005f, 1);
			} else if (cut.transform.localScale.y > 1) {
				StaticVariables.CutShowComplete = true;
				GameObject.Find ("clamp").tag = "Untagged";
				iTween.MoveTo (image.gameObject, iTween.Hash ("position", new Vector3 (-68f, -418f, 0f), "time", 1, "islocal", true, "delay", 0.1, "isRunning", false));
				GameObject.Find ("clamp").GetComponent<TweenRotation> ().enabled = true;
				GameObject.Find ("circleHint").transform.localPosition = new Vector3 (-3, 19, 0);
				GameObject.Find ("handHint2").GetComponent<Image> ().enabled = false;
				GameObject.Find ("circleHint").GetComponent<Image> ().enabled = true;
			}

		}
		else if(image.name=="Tool1clamp" && image.gameObject.tag != "NotMove")
		{
			tool1ClampMove.transform.position =  Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
		}
		else if(image.name=="Tool2InfectionTray" && image.gameObject.tag != "NotMove")
		{
			infectionClearMove.transform.position =  Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
		}
		else if(image.name=="Tool3Tray" && image.gameObject.tag != "NotMove")
		{
			boneFillingMove.transform.position =  Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));

		}
		else if(image.name=="kneeClipTray" && image.gameObject.tag != "NotMove")
		{
			clipToolMove.transform.position =  Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
		}
		else if(image.name=="Tool1pickPieceTray" && image.gameObject.tag == "NotMove")
		{
			// The piece tray is tagged NotMove, so it moves only here, while at least one piece is
			// on it.
			if(StaticVariables.piece1OnTray || StaticVariables.piece2OnTray|| StaticVariables.piece3OnTray)
			image.position =  Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
		}

		// Trays follow the pointer too, alongside their copy. InjHandle moves only by its iTween.
		if(image.gameObject.tag != "NotMove" && image.name!="InjHandle" ){
			image.position =  Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
		}
		//last touch position store computed
		lastTouchPosition = Input.mousePosition;
	}

	public void EndDrag(RectTransform image)
	{
		if(image.gameObject.name=="xrayTray" && image.gameObject.tag != "NotMove" && image.name == ToolName)
		{
			// Returns to a fixed world position rather than startingPoint, and swaps after 0.5
			// seconds.
			iTween.MoveTo(xrayMove, iTween.Hash(	"position" , new Vector3(-65f, -437f, 0), "time", 1, "islocal", false, "delay", 0.1));
			Invoke("xrayTrayVisible", 0.5f);
		}
		else if(image.gameObject.name=="clamp" && image.gameObject.tag != "NotMove" && image.name == ToolName)
		{
			// The copy's visibility swap fires 0.3 seconds into its 1 second flight. The tray
			// itself flies back through the general branch below, so it is what stays visible.
			if(!StaticVariables.ClampCollWithColl1){
				iTween.MoveTo(clampMove1, iTween.Hash(	"position" , startingPoint, "time", 1, "islocal", false, "delay", 0.1));
				StartCoroutine ("clampTrayVisible", clampMove1);
			}
			else if (StaticVariables.ClampCollWithColl1){
				iTween.MoveTo(clampMove2, iTween.Hash(	"position" , startingPoint, "time", 1, "islocal", false, "delay", 0.1));
				StartCoroutine ("clampTrayVisible", clampMove2);
			}
		}
		else if(image.gameObject.name=="microscopeTray" && image.gameObject.tag != "NotMove" && image.name == ToolName)
		{
			iTween.MoveTo(microscopeMove, iTween.Hash(	"position" , startingPoint, "time", 1, "islocal", false, "delay", 0.1));
			Invoke("MicroscopeTrayVisible", 0.3f);
		}
		else if(image.gameObject.name=="Tool1clamp" && image.gameObject.tag != "NotMove" && image.name == ToolName)
		{
			iTween.MoveTo(tool1ClampMove, iTween.Hash(	"position" , startingPoint, "time", 1, "islocal", false, "delay", 0.1));
			Invoke("toolClampTrayVisible", 0.3f);
		}
		else if(image.gameObject.name=="Tool2InfectionTray" && image.gameObject.tag != "NotMove" && image.name == ToolName)
		{
			iTween.MoveTo(infectionClearMove, iTween.Hash("position" , startingPoint, "time", 1, "islocal", false, "delay", 0.1));
			infectionClearMove.transform.GetChild (0).GetComponent<TweenRotation> ().enabled = false;
			MSState2.Stop ();
			Invoke("toolInfectionTrayVisible", 0.3f);
		}
		else if(image.gameObject.name=="Tool3Tray" && image.gameObject.tag != "NotMove" && image.name == ToolName)
		{
			iTween.MoveTo(boneFillingMove, iTween.Hash(	"position" , startingPoint, "time", 1, "islocal", false, "delay", 0.1));
			Invoke("tool3TrayVisible", 0.3f);
		}
		else if(image.gameObject.name=="kneeClipTray" && image.gameObject.tag != "NotMove" && image.name == ToolName)
		{
			iTween.MoveTo(clipToolMove, iTween.Hash(	"position" , startingPoint, "time", 1, "islocal", false, "delay", 0.1));
			Invoke("clipTrayVisible", 0.3f);
		}

		//injection/cloth go back to their own initial position, other tools but InjHandle (pushed by its iTween) to the starting point
		if (image.name == "Injection" && image.gameObject.tag != "NotMove" && image.name == ToolName) {
			iTween.MoveTo (image.transform.gameObject, iTween.Hash ("position", injectionInitialPos, "time", 1, "islocal", false, "delay", 0.1, "isRunning", false));
			image.GetComponent<TweenRotation>().enabled=true;
			GameObject.Find("arrow").GetComponent<Image>().enabled=false;
		} else if (image.name == "clothTray" && image.gameObject.tag != "NotMove" && image.name == ToolName) {
			iTween.MoveTo (image.transform.gameObject, iTween.Hash ("position", clothInitialPos, "time", 1, "islocal", false, "delay", 0.1, "isRunning", false));
		} else if (image.gameObject.tag != "NotMove" && image.name == ToolName && image.name != "InjHandle") {
			iTween.MoveTo (image.transform.gameObject, iTween.Hash ("position", startingPoint, "time", 1, "islocal", false, "delay", 0.1, "isRunning", false));
			// Light is skipped because BeginDrag paused its TweenScale instead.
			if(image.name!="Light")
				image.GetComponent<TweenRotation>().enabled=true;
			GameObject.Find("arrow").GetComponent<Image>().enabled=false;
		}
	}

	/// <summary>
	/// Timing from start: the rotation to z 340 runs from 1.5 to 1.7 seconds and the move from 2 to
	/// 3 seconds. The cloth tray is unlocked at 3 seconds, as the move ends.
	/// </summary>
	IEnumerator InjAnim(GameObject gobject)
	{
		yield return new WaitForSeconds (1); 
		iTween.RotateTo(gobject.gameObject, iTween.Hash( "z" , 340, "time", 0.2, "delay", 0.5f));
		iTween.MoveTo(gobject, iTween.Hash("position" , new Vector3(133f, -371f, 0f), "time", 1, "islocal", true, "delay", 1f));
		yield return new WaitForSeconds(2);
		GameObject.Find("clothTray").tag = "Untagged";
		GameObject.Find("clothTray").GetComponent<TweenRotation>().enabled = true;
		GameObject.Find("handHint").GetComponent<TweenPosition>().enabled = true;
		GameObject.Find("handHint").GetComponent<Image>().enabled = true;
	}

	IEnumerator InjTrayVisible(GameObject gobject)
	{
		yield return new WaitForSeconds (2.2f);
		GameObject.Find("clothTray").tag = "Untagged";
		GameObject.Find("clothTray").GetComponent<TweenRotation>().enabled = true;
		GameObject.Find("handHint").GetComponent<TweenPosition>().enabled = true;
		GameObject.Find("handHint").GetComponent<Image>().enabled = true;
	}

	void xrayTrayVisible()
	{
		xrayTray.GetComponent<Image>().enabled=true;
		xrayMove.GetComponent<Image>().enabled=false;
	}
	/// <summary>
	/// Takes the copy to hide as an argument, since either clamp copy may have been dragged.
	/// </summary>
	IEnumerator clampTrayVisible(GameObject gobject)
	{
		yield return new WaitForSeconds (0.3f);
		clampTray.GetComponent<Image>().enabled=true;
		gobject.GetComponent<Image>().enabled=false;
	}
	void MicroscopeTrayVisible()
	{
		microscopeTray.GetComponent<Image>().enabled=true;
		microscopeMove.GetComponent<Image>().enabled=false;
	}
	void toolClampTrayVisible()
	{
		tool1ClampTray.GetComponent<Image>().enabled=true;
		tool1ClampMove.GetComponent<Image>().enabled=false;
	}
	void toolInfectionTrayVisible()
	{
		infectionClearTray.GetComponent<Image>().enabled=true;
		infectionClearMove.GetComponent<Image>().enabled=false;
		infectionClearMove.transform.GetChild (0).GetComponent<Image> ().enabled = false;
		infectionClearMove.transform.GetChild (1).GetComponent<Image> ().enabled = false;
	}
	void clipTrayVisible()
	{
		clipToolTray.GetComponent<Image>().enabled=true;
		clipToolMove.GetComponent<Image>().enabled=false;
	}
	void tool3TrayVisible()
	{
		boneFillingTray.GetComponent<Image>().enabled=true;
		boneFillingMove.GetComponent<Image>().enabled=false;
		// The TweenPosition is removed after the first crack's return. Later drags then move the bone
		// filler with no leftover tween.
		if (StaticVariables.crack1Filled) Destroy(boneFillingMove.GetComponent<TweenPosition>());
		// After the second crack the tray is locked. After only the first it becomes draggable.
		// With neither flag set, the tag is unchanged.
		if (StaticVariables.crack2Filled)
		{
			boneFillingTray.tag = "NotMove";
		}
		else if (StaticVariables.crack1Filled)
		{
			boneFillingTray.tag = "Untagged";
		}
	}
	public void nextButton()
	{
		// Does nothing until lightCollideComplete is set. The sibling calls draw secondScreen
		// above SecondBg and HomeButton2 above both.
		if(StaticVariables.lightCollideComplete){
		GameObject.Find("SecondBg").transform.SetAsLastSibling();
		MainTools.SetActive(false);
		secondScreen.transform.SetAsLastSibling();
		HomeBtn2.SetActive(true);
		GameObject.Find("HomeButton2").GetComponent<Image>().enabled=true;
		GameObject.Find("HomeButton2").transform.SetAsLastSibling();
		GameObject.Find("SecondBg").GetComponent<Image>().enabled=true;
		secondScreen.SetActive(true);
		// With zero duration, the fade makes the image transparent at once.
		GameObject.Find("cottonlotion").GetComponent<Image>().CrossFadeAlpha(0, 0, true);
		GameObject.Find("ArrowButton").GetComponent<Image>().enabled=false;
		}
	}
	/// <summary>
	/// Same return as the Tool3Tray branch of EndDrag, using startingPoint from the last BeginDrag.
	/// </summary>
	public void fillingToolsMoveBack()
	{
		iTween.MoveTo(boneFillingMove, iTween.Hash(	"position" , startingPoint, "time", 1, "islocal", false, "delay", 0.1));
		Invoke("tool3TrayVisible", 0.3f);
	}
	/// <summary>
	/// Clears the tag 0.3 seconds later so the tray can be dragged again.
	/// </summary>
	public void bandageMoveBack()
	{
		iTween.MoveTo(GameObject.Find("bandageTray"), iTween.Hash(	"position" , new Vector3(124, -423, 0), "time", 1, "islocal", true, "delay", 0.1));
		Invoke("bandageUntagged", 0.3f);
	}
	public void bandageUntagged()
	{
		GameObject.Find("bandageTray").tag = "Untagged";
	}
	/// <summary>
	/// Sound index 9 is requested with no delay before scene index 1 loads.
	/// </summary>
	public void HomeBtn()
	{
		MSState.audioClipSound (9, 0);
		Application.LoadLevel (1);
	}
}

// The host's part: the build's scenes, made in code with bare objects, only the objects, components,
// children and public field values that the scripts look up or touch, and no art. Each scene's
// canvas has its (0,0) in the middle of the screen.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Scenes {
	public static void Register() {
		SceneManager.AddScene(0, "MainMenu", MainMenu);
		SceneManager.AddScene(1, "LevelSelection", LevelSelection);
		SceneManager.AddScene(2, "Surgery", Surgery);
	}

	static void MainMenu() {
		Camera();
		GameObject sound = Make("BackgroundSound", null, 0, 0);
		sound.AddComponent<AudioSource>();
		sound.AddComponent<DontDestroy>();
		GameObject clipSound = Make("ClipSound", sound, 0, 0);
		clipSound.AddComponent<AudioSource>();
		audioPlay clips = clipSound.AddComponent<audioPlay>();
		foreach (FieldInfo field in typeof(audioPlay).GetFields()) {
			field.SetValue(clips, new AudioClip { name = field.Name });
		}
		Make("ClipSound2", sound, 0, 0).AddComponent<AudioSource>();
		GameObject canvas = Canvas();
		MainMenuScript menu = Make("MainMenu", canvas, 0, 0).AddComponent<MainMenuScript>();
		menu.character = Make("mascot", canvas, 0, 100, "I");
		Make("mascotEyes", menu.character, 0, 0, "i");
	}

	static void LevelSelection() {
		Camera();
		GameObject canvas = Canvas();
		LevelSelectScript select = Make("LevelSelect", canvas, 0, 0).AddComponent<LevelSelectScript>();
		select.Character = new GameObject[3];
		select.popup = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			select.Character[i] = Make("Character" + i, canvas, 0, 0, "I-");
			for (int frame = 0; frame < 3; frame++) {
				Make("Character" + i + "Frame" + frame, select.Character[i], 0, 0, "i");
			}
			select.popup[i] = Make("popup" + i, canvas, 0, 200, "-");
		}
		Make("GoButton", canvas, 0, -300, "i");
	}

	static void Surgery() {
		Camera();
		GameObject canvas = Canvas();
		TouchTools touch = canvas.AddComponent<TouchTools>();
		touch.character = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			touch.character[i] = Make("patient" + i, canvas, -300, 150, "I-");
			Make("patient" + i + "KneeClip", touch.character[i], 0, -150, "i");
			Make("patient" + i + "Eyes", touch.character[i], 0, 100, "I");
		}
		List<toolsCollision> targets = new List<toolsCollision>();

		// First screen: the tools in a tray row at the bottom, the targets above them.
		GameObject leg = Make("leg", canvas, -42, -193, "ICT", targets);
		Make("bandagedLeg", leg, 0, 0, "i");
		touch.MainTools = Make("MainTools", canvas, 0, 0);
		Make("blood", touch.MainTools, -130, -100, "ICT", targets);
		Make("handcollider", touch.MainTools, -151, -58, "CT", targets);
		Make("lightCollideAt", touch.MainTools, 254, 300, "CT", targets);
		Make("tweezer", touch.MainTools, -241, -454, "ICPR");
		Make("xrayTray", touch.MainTools, -65, -437, "IRN");
		GameObject xrayMove = Make("xrayMove", touch.MainTools, -65, -437, "iC");
		for (int i = 0; i < 3; i++) {
			Make("xray" + i, xrayMove, 0, 0, "i");
		}
		GameObject injection = Make("Injection", touch.MainTools, 60, -437, "ICRN");
		Make("InjHandle", injection, 0, 30, "IR");
		Make("filling", injection, 0, 0, "I");
		Make("clothTray", touch.MainTools, 190, -437, "ICRN");
		GameObject light = Make("Light", touch.MainTools, 320, -437, "ICSN");
		Make("beam", light, 0, -100, "i");
		Make("handHint", canvas, 185, 314, "iP");
		Make("clothOnCharacter", canvas, -42, -193, "i");
		Make("ArrowButton", canvas, 700, -400, "i");
		Make("arrow", canvas, -227, -104, "iP");

		// Second screen.
		touch.secondScreen = Make("SecondScreen", canvas, 0, 0, "-");
		GameObject second = touch.secondScreen;
		Make("cottonlotion", second, -50, 100, "I");
		Make("cottonTweezColl", second, -50, 100, "CT", targets);
		Make("clampcoll1", second, 0, 6, "CT", targets);
		Make("cottontweezer", second, -222, -418, "ICPR");
		Make("knife", second, -68, -418, "ICRN");
		touch.cut = Make("cut", second, -71, 60, "I");
		touch.cut.transform.localScale = new Vector3(1, 0, 1);
		touch.clampTray = Make("clamp", second, 74, -418, "IRN");
		touch.clampMove1 = Make("clampMove1", second, 74, -418, "iC");
		touch.clampMove2 = Make("clampMove2", second, 74, -418, "iC");
		Make("cutOpen", second, 0, 6, "I").transform.localScale = new Vector3(0, 1, 1);
		touch.microscopeTray = Make("microscopeTray", second, 220, -418, "IRN");
		touch.microscopeMove = Make("microscopeMove", second, 220, -418, "iC");
		Make("circleHint", second, -71, 139, "I");
		Make("handHint2", second, -71, 60, "i");
		Make("SecondBg", canvas, 0, 0, "i");
		touch.HomeBtn2 = Make("HomeButton2", canvas, 700, 400, "i-");

		// Third screen: a panel of targets and a panel of tools for each ailment.
		GameObject third = Make("ThirdScreen", canvas, 0, 0, "-");
		Make("handHint3", third, -11, 103, "IP");
		Make("circleHint3", third, -70, 93, "I");
		GameObject panel1 = Make("panel1", third, 0, 0, "-"), tool1Panel = Make("tool1Panel", third, 0, 0, "-");
		Make("bone1", panel1, -110, 131, "CT", targets);
		Make("bone2", panel1, -46, 22, "CT", targets);
		Make("bone3", panel1, -90, -96, "CT", targets);
		for (int i = 1; i <= 3; i++) {
			Make("piece" + i, panel1, 100 * i - 200, 250, "ICT", targets);
		}
		Make("PieceTray", panel1, -700, -164, "CT", targets);
		touch.tool1ClampTray = Make("Tool1clamp", tool1Panel, -176, -445, "IR");
		touch.tool1ClampMove = Make("Tool1clampMove", tool1Panel, -176, -445, "iC");
		GameObject pieceTray = Make("Tool1pickPieceTray", tool1Panel, 187, -440, "ICRN");
		for (int i = 1; i <= 3; i++) {
			Make("pieceOnTray" + i, pieceTray, 0, 0, "i");
		}
		GameObject panel2 = Make("panel2", third, 0, 0, "-"), tool2Panel = Make("tool2Panel", third, 0, 0, "-");
		Make("pimple1", panel2, -71, 93, "BCT", targets);
		Make("pimple2", panel2, 88, 85, "BCT", targets);
		Make("pimple3", panel2, -67, -10, "BCT", targets);
		Make("pimple4", panel2, 57, -18, "BCT", targets);
		Make("infection1", panel2, 4, 94, "ICT", targets);
		Make("infection2", panel2, 4, -29, "ICT", targets);
		Make("cleaner", tool2Panel, -179, -448, "ICR");
		touch.infectionClearTray = Make("Tool2InfectionTray", tool2Panel, 0, -440, "IRN");
		touch.infectionClearMove = Make("Tool2InfectionMove", tool2Panel, 0, -440, "i");
		Make("circle", touch.infectionClearMove, 0, 0, "iCR");
		Make("brush", touch.infectionClearMove, 0, -60, "i");
		GameObject panel3 = Make("panel3", third, 0, 0, "-"), tool3Panel = Make("tool3Panel", third, 0, 0, "-");
		Make("bonesFilling1", panel3, -52, -37, "iCT", targets);
		Make("bonesFilling2", panel3, 42, -60, "iCT", targets);
		Make("stappler1", panel3, -52, 55, "iCT", targets);
		Make("stappler2", panel3, 44, 55, "iCT", targets);
		touch.boneFillingTray = Make("Tool3Tray", tool3Panel, -157, -424, "IR");
		touch.boneFillingMove = Make("Tool3Move", tool3Panel, -157, -424, "iCP");
		touch.boneFillingMove.GetComponent<TweenPosition>().onFinished = touch.fillingToolsMoveBack;
		Make("stappler", tool3Panel, 60, -424, "ICRN");

		// Fourth screen: stitches, then bandages.
		GameObject fourth = Make("FourthScreen", canvas, 0, 0, "-");
		Make("stitcher", fourth, -175, -434, "ICPR");
		Make("cutOpenScreen4", fourth, 0, 0, "I");
		for (int i = 1; i <= 4; i++) {
			GameObject stitch = Make("cutOpenStitch" + i, fourth, 0, 0, "i");
			Make("stitch" + i + "Coll", stitch, -52, 288 - 100 * i, "CT", targets);
		}
		Make("bandageTray", fourth, 124, -423, "ICPRN");
		for (int i = 1; i <= 5; i++) {
			Make("bandage" + i + "Coll", fourth, 0, 300 - 100 * i, "CT", targets);
			Make("bandage" + i, fourth, 0, 300 - 100 * i, "S");
		}
		Make("circleHint4", fourth, 0, 150, "I");
		Make("handHint4", fourth, -85, 236, "iP");

		// Found after the screens are turned off; the knee clip tray starts off the screen.
		Make("FourthBg", canvas, 0, 0, "i");
		Make("TransparentBg", canvas, 0, 0, "i");
		Make("knee", canvas, 0, 0, "i");
		touch.clipToolTray = Make("kneeClipTray", canvas, 1000, -424, "IR");
		touch.clipToolMove = Make("kneeClipMove", canvas, 1000, -424, "iC");
		Make("ClipColl", canvas, -90, -214, "CT", targets);
		Make("circleHint1", canvas, -90, -214, "i");
		Make("CongratesPopup", canvas, 0, 0, "i");
		Make("HomeBtn", canvas, 0, -300, "i");

		foreach (toolsCollision target in targets) {
			target.panel1 = panel1;
			target.panel2 = panel2;
			target.panel3 = panel3;
			target.tool1Panel = tool1Panel;
			target.tool2Panel = tool2Panel;
			target.tool3Panel = tool3Panel;
			target.ThirdScreen = third;
			target.FourthScreen = fourth;
		}
	}

	static void Camera() {
		GameObject camera = Make("Main Camera", null, 0, 0);
		camera.AddComponent<Camera>();
		camera.tag = "MainCamera";
	}

	static GameObject Canvas() {
		return Make("Canvas", null, Screen.width / 2, Screen.height / 2);
	}

	// A bare object at a local position. Each letter adds what the scripts use: I an image (i one that
	// starts off), C a box collider, T toolsCollision (added to targets), P, R and S NGUI's
	// TweenPosition, TweenRotation and TweenScale (off), B a Rigidbody2D with no gravity, N the tag
	// "NotMove" (locked), and - leaves the object inactive.
	static GameObject Make(string name, GameObject parent, float x, float y, string parts = "", List<toolsCollision> targets = null) {
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, 0);
		foreach (char part in parts) {
			switch (part) {
				case 'I': go.AddComponent<Image>(); break;
				case 'i': go.AddComponent<Image>().enabled = false; break;
				case 'C': go.AddComponent<BoxCollider2D>(); break;
				case 'T': targets.Add(go.AddComponent<toolsCollision>()); break;
				case 'P': go.AddComponent<TweenPosition>().enabled = false; break;
				case 'R': go.AddComponent<TweenRotation>().enabled = false; break;
				case 'S': go.AddComponent<TweenScale>().enabled = false; break;
				case 'B': go.AddComponent<Rigidbody2D>().gravityScale = 0; break;
				case 'N': go.tag = "NotMove"; break;
				case '-': go.SetActive(false); break;
			}
		}
		return go;
	}
}

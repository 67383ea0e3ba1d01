// The host's part, and no more: starts the game at scene 0 on the stand-in engine, runs the frames
// and turns typed commands, one a line, into button presses and touches (see README.md).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program {
	static readonly CultureInfo invariant = CultureInfo.InvariantCulture;

	public static void Main(string[] args) {
		Start(args.Length > 0 ? int.Parse(args[0]) : (int?)null);
		string line;
		while ((line = Console.ReadLine()) != null) {
			if (!Command(line)) return;
		}
		Engine.Quit();
	}

	// SEED, where given, makes a round repeatable.
	public static void Start(int? seed) {
		Engine.Reset();
		if (seed.HasValue) UnityEngine.Random.InitState(seed.Value);
		Screen.width = 1600;
		Screen.height = 1000;
		Scenes.Register();
		SceneManager.LoadScene(0);
		Engine.Frame();
	}

	// Runs one command, then one frame; false after quit.
	public static bool Command(string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return true;
		try {
			switch (words[0]) {
				case "tap": Tap(words[1]); break;
				case "drag": Drag(words.Skip(1).Take(3).ToArray()); break;
				case "swipe": Swipe(words[1], int.Parse(words[2])); break;
				case "wait": Engine.Run(float.Parse(words[1], invariant)); break;
				case "show": Show(words[1]); break;
				case "quit": Engine.Quit(); return false;
				default: Console.WriteLine("unknown command: " + line); break;
			}
		} catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException) {
			Console.WriteLine("incomplete command: " + line);
		}
		Engine.Frame();
		return true;
	}

	// A button press: the public, parameterless method on the first active script that has it.
	static void Tap(string method) {
		foreach (MonoBehaviour b in Engine.Behaviours()) {
			MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
			if (m == null || !b.gameObject.activeInHierarchy) continue;
			Engine.Call(b, method);
			return;
		}
		Console.WriteLine("nothing to tap: " + method);
	}

	// One drag, as the event system sends it: BeginDrag on TOOL, the pointer onto TARGET, Drag, then
	// whether MOVER (TOOL where none is given) touches TARGET, and EndDrag.
	static void Drag(string[] names) {
		GameObject[] objects = names.Select(GameObject.Find).ToArray();
		TouchTools touch = Touched(names, objects);
		if (touch == null) return;
		RectTransform tool = (RectTransform)objects[0].transform;
		Engine.Call(touch, "BeginDrag", tool);
		if (objects.Length > 1) Input.mousePosition = objects[1].transform.position;
		Engine.Call(touch, "Drag", tool);
		if (objects.Length > 1) Engine.Touch(objects[objects.Length > 2 ? 2 : 0], objects[1]);
		Engine.Call(touch, "EndDrag", tool);
	}

	// The knife's cut: STEPS Drag calls, the pointer one unit lower each time.
	static void Swipe(string name, int steps) {
		GameObject[] objects = { GameObject.Find(name) };
		TouchTools touch = Touched(new[] { name }, objects);
		if (touch == null) return;
		RectTransform tool = (RectTransform)objects[0].transform;
		Engine.Call(touch, "BeginDrag", tool);
		for (int i = 0; i < steps; i++) {
			Input.mousePosition.y -= 1;
			Engine.Call(touch, "Drag", tool);
		}
		Engine.Call(touch, "EndDrag", tool);
	}

	// The scene's TouchTools, once the touch lands on the tool, which must be active and on the screen.
	static TouchTools Touched(string[] names, GameObject[] objects) {
		TouchTools touch = Engine.Behaviours().OfType<TouchTools>().FirstOrDefault();
		int missing = Array.IndexOf(objects, null);
		Vector3 point = missing < 0 ? objects[0].transform.position : default;
		if (touch == null) {
			Console.WriteLine("nothing to drag in this scene");
		} else if (missing >= 0) {
			Console.WriteLine("not found: " + names[missing]);
		} else if (point.x < 0 || point.y < 0 || point.x > Screen.width || point.y > Screen.height) {
			Console.WriteLine(names[0] + " is not on the screen");
		} else {
			Input.mousePosition = point;
			return touch;
		}
		return null;
	}

	static void Show(string name) {
		GameObject go = GameObject.Find(name);
		if (go == null) {
			Console.WriteLine(name + ": not found");
			return;
		}
		Transform t = go.transform;
		string components = string.Join(", ", go.GetComponents<Component>().Skip(1).Select(Describe));
		Console.WriteLine(name + ": active " + go.activeSelf + ", tag " + go.tag + ", position " + t.localPosition + ", rotation " + Number(t.localRotation.eulerAngles.z) + ", scale " + t.localScale + "; " + components);
	}

	static string Describe(Component c) {
		string text = c.GetType().Name;
		if (c is Behaviour b) text += b.enabled ? " on" : " off";
		if (c is Image image) text += " alpha " + Number(image.alpha);
		return text;
	}

	static string Number(float value) => value.ToString("0.###", invariant);
}

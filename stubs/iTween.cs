// A small working replacement for the iTween plug-in, written from its callers in src/: MoveTo,
// RotateTo and ScaleTo with the keys they pass ("position", "x", "y", "z", "time", "delay",
// "islocal"; others are ignored), Hash and Count. Each tween is a component that runs in frames and
// ends exactly at its target; a new tween of the same kind on an object replaces the running one.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	string kind;
	Hashtable args;
	bool local, begun;
	float time, delay, elapsed;
	Vector3 start, end;

	public static Hashtable Hash(params object[] args) {
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) {
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	// "islocal" true moves localPosition, else the world position.
	public static void MoveTo(GameObject target, Hashtable args) {
		Launch(target, "move", args, args["islocal"] is bool local && local);
	}

	// "z" is the local Euler angle.
	public static void RotateTo(GameObject target, Hashtable args) {
		Launch(target, "rotate", args, true);
	}

	public static void ScaleTo(GameObject target, Hashtable args) {
		Launch(target, "scale", args, true);
	}

	// The object's tweens not yet finished, delayed ones included.
	public static int Count(GameObject target) {
		return target.GetComponents<iTween>().Length;
	}

	static void Launch(GameObject target, string kind, Hashtable args, bool local) {
		foreach (iTween running in target.GetComponents<iTween>()) {
			if (running.kind == kind) Destroy(running);
		}
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.local = local;
		tween.time = Number(args, "time", 1);
		tween.delay = Number(args, "delay", 0);
	}

	static float Number(Hashtable args, string key, float otherwise) {
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	Vector3 Value {
		get {
			if (kind == "rotate") return transform.localRotation.eulerAngles;
			if (kind == "scale") return transform.localScale;
			return local ? transform.localPosition : transform.position;
		}
		set {
			if (kind == "rotate") transform.localRotation = Quaternion.Euler(value.x, value.y, value.z);
			else if (kind == "scale") transform.localScale = value;
			else if (local) transform.localPosition = value;
			else transform.position = value;
		}
	}

	void Update() {
		elapsed += Time.deltaTime;
		if (elapsed < delay) return;
		if (!begun) {
			begun = true;
			start = Value;
			end = args["position"] is Vector3 position ? position : new Vector3(Number(args, "x", start.x), Number(args, "y", start.y), Number(args, "z", start.z));
		}
		float t = time > 0 ? (elapsed - delay) / time : 1;
		Value = Vector3.Lerp(start, end, t);
		if (t >= 1) Destroy(this);
	}
}

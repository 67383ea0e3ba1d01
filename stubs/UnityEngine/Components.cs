// A plain stand-in for the Unity engine, not the engine: the built-in components that src/ calls.
// Nothing is drawn and no sound is played: audio prints a line, images keep an alpha, and no
// physics is simulated (Engine.Touch checks the boxes).
using System.Linq;

namespace UnityEngine {

	public class Camera : Behaviour {
		public Rect rect = new Rect(0, 0, 1, 1);
		public float orthographicSize = 5;

		// The enabled camera tagged "MainCamera".
		public static Camera main => GameObject.all.Where(go => go.tag == "MainCamera" && go.activeInHierarchy).Select(go => go.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

		// Screen and world points are the same here.
		public Vector3 WorldToScreenPoint(Vector3 position) => position;

		public Vector3 ScreenToWorldPoint(Vector3 position) => position;
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;

		public void Play() => Debug.Log(name + " plays " + clip?.name);

		public void Stop() => Debug.Log(name + " stops " + clip?.name);

		public void PlayOneShot(AudioClip clip) => Debug.Log(name + " plays once " + clip?.name);
	}

	public class Collider2D : Behaviour {
	}

	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2(100, 100);
	}

	public class Rigidbody2D : Component {
		public float gravityScale = 1;
	}
}

namespace UnityEngine.UI {

	public class Image : Behaviour {
		float fromAlpha = 1, toAlpha = 1;
		double start, end;

		// Host API: the alpha that CrossFadeAlpha has reached by now.
		public float alpha => Time.time >= end ? toAlpha : fromAlpha + (toAlpha - fromAlpha) * (float)((Time.time - start) / (end - start));

		public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) {
			fromAlpha = this.alpha;
			toAlpha = alpha;
			start = Time.time;
			end = start + duration;
		}
	}
}

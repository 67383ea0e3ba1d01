// A plain stand-in for the Unity engine, not the engine: the objects, components and behaviours
// that src/ calls, with Unity's own behaviour where the scripts depend on it. Engine.cs runs them.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		public virtual string name { get; set; }
		internal bool destroyed;

		// Destroys at once; a GameObject takes its children with it.
		public static void Destroy(Object obj) {
			if (obj is GameObject go) {
				go.Remove();
			} else if (obj is Component c && !c.destroyed) {
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
		}

		public static void DontDestroyOnLoad(Object target) {
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.transform.root.gameObject.kept = true;
		}
	}

	public class GameObject : Object {
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; }
		public GameObject gameObject => this;
		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public GameObject(string name) {
			this.name = name;
			transform = new RectTransform { gameObject = this };
			components.Add(transform);
			all.Add(this);
		}

		public void SetActive(bool value) {
			active = value;
			Engine.Wake(this);
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

		public T AddComponent<T>() where T : Component, new() {
			T c = new T { gameObject = this };
			components.Add(c);
			c.Attach();
			Engine.Wake(this);
			return c;
		}

		// Finds only objects that are active in the hierarchy.
		public static GameObject Find(string name) => all.FirstOrDefault(go => go.name == name && go.activeInHierarchy);

		internal void Remove() {
			if (destroyed) return;
			destroyed = true;
			foreach (Transform child in transform.children.ToList()) child.gameObject.Remove();
			foreach (Component c in components) c.destroyed = true;
			transform.parent = null;
			all.Remove(this);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public Camera camera => GetComponent<Camera>();
		public AudioSource audio => GetComponent<AudioSource>();

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		internal virtual void Attach() {
		}
	}

	public class Transform : Component {
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion localRotation;

		public Transform parent {
			get => parentTransform;
			set {
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Transform root => parentTransform == null ? this : parentTransform.root;
		public int childCount => children.Count;

		// The parent's world position plus localPosition; rotation and scale are not applied.
		public Vector3 position {
			get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
			set => localPosition = parentTransform == null ? value : value - parentTransform.position;
		}

		public Transform GetChild(int index) => children[index];

		public void SetAsLastSibling() {
			if (parentTransform == null) return;
			parentTransform.children.Remove(this);
			parentTransform.children.Add(this);
		}
	}

	public class RectTransform : Transform {
	}

	public class Behaviour : Component {
		bool isEnabled = true;

		public bool enabled {
			get => isEnabled;
			set {
				bool was = isEnabled;
				isEnabled = value;
				if (value && !was) OnEnabled();
			}
		}

		internal virtual void OnEnabled() {
		}
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		public void Invoke(string methodName, float time) => Engine.Schedule(this, methodName, time, 0);

		public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.Schedule(this, methodName, time, repeatRate);

		public void CancelInvoke(string methodName) => Engine.timers.RemoveAll(t => t.owner == this && t.method == methodName);

		public void StartCoroutine(string methodName, object value = null) => Engine.StartCoroutine(this, methodName, value);

		public static void print(object message) => Debug.Log(message);
	}
}

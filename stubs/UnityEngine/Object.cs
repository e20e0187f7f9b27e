// Stand-in for the Unity engine's objects and scripts: only the members that the game's scripts and
// the example call. Find sees active objects only; Destroy takes effect at the end of the frame.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

public class Object {

	public string name;
	internal bool destroyed;

	public static void Destroy(Object obj) {
		// The scripts destroy game objects only.
		if (obj) { Host.destroying.Add((GameObject)obj); }
	}

	public static void DontDestroyOnLoad(Object target) {
		((GameObject)target).kept = true;
	}

	public static T[] FindObjectsOfType<T>() where T : Component {
		List<T> found = new List<T>();
		foreach (GameObject go in GameObject.all.FindAll(go => go.activeInHierarchy)) {
			foreach (Component c in go.components) {
				if (c is T) { found.Add((T)c); }
			}
		}
		return found.ToArray();
	}

	public static implicit operator bool(Object obj) {
		return !ReferenceEquals(obj, null) && !obj.destroyed;
	}
}

public class GameObject : Object {

	internal static List<GameObject> all = new List<GameObject>();
	internal List<Component> components = new List<Component>();
	internal bool kept;
	bool active = true;
	public GameObject parent;
	public string tag = "Untagged";

	public GameObject(string name, GameObject parent) {
		this.name = name;
		this.parent = parent;
		all.Add(this);
	}

	public bool activeInHierarchy {
		get { return active && (parent == null || parent.activeInHierarchy); }
	}

	internal bool In(GameObject root) {
		return this == root || (parent != null && parent.In(root));
	}

	public void SetActive(bool value) {
		active = value;
		Host.Wake();
	}

	public T AddComponent<T>() where T : Component, new() {
		T c = new T();
		c.name = name;
		c.gameObject = this;
		components.Add(c);
		Host.Wake();
		return c;
	}

	public T GetComponent<T>() where T : Component {
		foreach (Component c in components) {
			if (c is T) { return (T)c; }
		}
		return null;
	}

	public T GetComponentInChildren<T>() where T : Component {
		foreach (T c in FindObjectsOfType<T>()) {
			if (c.gameObject.In(this)) { return c; }
		}
		return null;
	}

	public static GameObject Find(string name) {
		return all.Find(go => go.name == name && go.activeInHierarchy);
	}

	public static GameObject[] FindGameObjectsWithTag(string tag) {
		return all.FindAll(go => go.tag == tag && go.activeInHierarchy).ToArray();
	}

	public static GameObject FindGameObjectWithTag(string tag) {
		return all.Find(go => go.tag == tag && go.activeInHierarchy);
	}
}

public class Component : Object {
	public GameObject gameObject;
}

public class Behaviour : Component {
	public bool enabled = true;
}

public class MonoBehaviour : Behaviour {

	internal bool awoken;
	internal bool started;

	public void StartCoroutine(IEnumerator routine) {
		Host.Run(this, routine);
	}

	internal void Call(string method) {
		MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (m != null) { m.Invoke(this, null); }
	}
}

/// <summary>
/// The host side of the engine stand-in, which the example drives: it loads scenes and runs frames
/// of a fixed step of game time.
/// </summary>
public static class Host {

	class Routine {
		public MonoBehaviour owner;
		public IEnumerator body;
		public double wake;
	}

	public static System.Action[] scenes;
	public static double time;
	internal static List<GameObject> destroying = new List<GameObject>();
	static List<Routine> routines = new List<Routine>();

	/// <summary>
	/// Starts the engine anew and loads scene 0; its objects are awake, and start in the first frame.
	/// </summary>
	public static void Start(System.Action[] scene_builders) {
		GameObject.all.Clear();
		destroying.Clear();
		routines.Clear();
		time = 0;
		Input.held = KeyCode.None;
		Application.quit = false;
		Social.Active = null;
		scenes = scene_builders;
		Application.LoadLevel(0);
		Load();
	}

	public static void Frame() {
		time = time + 0.02;

		foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour>()) {
			if (b.started) { b.Call("Update"); }
		}

		foreach (Routine r in routines.ToArray()) {
			// A destroyed object's coroutines stop.
			if (!r.owner.gameObject || (time >= r.wake && !Step(r))) { routines.Remove(r); }
		}

		do {
			foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour>()) {
				if (!b.started && b.gameObject.activeInHierarchy) {
					b.started = true;
					b.Call("Start");
				}
			}
			Drop(go => destroying.Exists(d => go.In(d)));
			destroying.Clear();
		} while (Load());
	}

	internal static void Wake() {
		foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour>()) {
			if (!b.awoken) {
				b.awoken = true;
				b.Call("Awake");
			}
		}
	}

	internal static void Run(MonoBehaviour owner, IEnumerator body) {
		Routine r = new Routine();
		r.owner = owner;
		r.body = body;
		if (Step(r)) { routines.Add(r); }
	}

	// Runs a coroutine to its next yield, which the scripts only make with WaitForSeconds.
	static bool Step(Routine r) {
		if (!r.body.MoveNext()) { return false; }
		r.wake = time + ((WaitForSeconds)r.body.Current).seconds;
		return true;
	}

	static void Drop(System.Predicate<GameObject> which) {
		foreach (GameObject go in GameObject.all.FindAll(which)) { go.destroyed = true; }
		GameObject.all.RemoveAll(go => go.destroyed);
	}

	static bool Load() {
		if (Application.loading < 0) { return false; }

		Application.loadedLevel = Application.loading;
		Application.loading = -1;
		Drop(go => !go.kept);
		scenes[Application.loadedLevel]();
		return true;
	}
}

}

// Stand-in for the Unity engine (UnityEngine.dll), which can't be had here. It holds only what the
// scripts in src/ use and runs them as ../shared/ENGINE.md says: scenes, messages, frames, scaled
// time, coroutines, objects and saved values. The class host is the Unity player's side of it: the
// start in example/ and the tests register the scenes through it and drive its frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		string own_name;
		internal bool destroyed;

		public virtual string name { get { return own_name; } set { own_name = value; } }

		/// <summary>
		/// Destroys at once, unlike Unity, which finishes destruction only after the current Update
		/// loop: here the object leaves host.objects and compares equal to null straight after the
		/// call.
		/// </summary>
		public static void Destroy (Object obj) {
			if (!obj)
				return;
			GameObject g = obj as GameObject;
			Component c = obj as Component;
			if (!ReferenceEquals (g, null)) {
				foreach (Transform child in g.transform.children.ToArray ())
					Destroy (child.gameObject);
				g.transform.SetParent (null);
				foreach (Component part in g.components)
					part.destroyed = true;
				host.objects.Remove (g);
			} else if (!ReferenceEquals (c, null)) {
				c.gameObject.components.Remove (c);
			}
			obj.destroyed = true;
		}

		// A destroyed object compares equal to null and converts to false.
		public static implicit operator bool (Object obj) {
			return !ReferenceEquals (obj, null) && !obj.destroyed;
		}

		public static bool operator == (Object a, Object b) {
			if (!a || !b)
				return !a && !b;
			return ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b) {
			return !(a == b);
		}

		public override bool Equals (object other) {
			return other is Object && this == (Object)other;
		}

		public override int GetHashCode () {
			return base.GetHashCode ();
		}

		public override string ToString () {
			// Gives the bare name, unlike Unity, whose ToString adds the type in brackets, so a
			// printed clip or controller shows as its name alone.
			return name;
		}
	}

	public sealed class GameObject : Object {
		/// <summary>
		/// Any string is taken as a tag here, unlike Unity, which throws when the tag is not
		/// defined in the project's tag list.
		/// </summary>
		public string tag = "Untagged";
		bool active = true;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = new Transform ();
			attach (transform);
			host.objects.Add (this);
		}

		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy {
			get { return active && (ReferenceEquals (transform.parent, null) || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Only sets the flag, unlike Unity, which sends OnEnable or OnDisable and runs Awake at
		/// once on first activation; here a script first woken this way waits for the next
		/// host.frame.
		/// </summary>
		public void SetActive (bool value) {
			active = value;
		}

		public T GetComponent<T> () {
			return (T)(object)GetComponent (typeof (T));
		}

		public Component GetComponent (Type type) {
			foreach (Component c in components)
				if (type.IsInstanceOfType (c))
					return c;
			return null;
		}

		public T[] GetComponents<T> () {
			List<T> found = new List<T> ();
			foreach (Component c in components)
				if (c is T)
					found.Add ((T)(object)c);
			return found.ToArray ();
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent (typeof (T));
		}

		// UI parts move the object onto a RectTransform, as Unity does. A script added at run time
		// wakes at once.
		public Component AddComponent (Type type) {
			bool ui = type == typeof (RectTransform) || typeof (EventSystems.UIBehaviour).IsAssignableFrom (type);
			if (ui && !(transform is RectTransform)) {
				RectTransform rect = new RectTransform ();
				rect.take (transform);
				components [0] = rect;
				rect.gameObject = this;
				transform = rect;
			}
			if (typeof (Transform).IsAssignableFrom (type))
				return transform;
			Component c = (Component)Activator.CreateInstance (type);
			attach (c);
			MonoBehaviour script = c as MonoBehaviour;
			if (!ReferenceEquals (script, null) && !host.building && activeInHierarchy)
				host.wake (script);
			return c;
		}

		void attach (Component c) {
			c.gameObject = this;
			components.Add (c);
		}

		// Calls the method on every script of the object, with the value when one is given.
		public void SendMessage (string methodName, object value = null) {
			// A message that no script takes passes silently here, unlike Unity, whose default
			// logs an error when there is no receiver.
			host.send (this, methodName, value == null ? new object[0] : new object[] { value });
		}

		public static GameObject Find (string name) {
			foreach (GameObject g in host.objects)
				if (g.name == name && g.activeInHierarchy)
					return g;
			return null;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}

		public Component GetComponent (Type type) {
			return gameObject.GetComponent (type);
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class Transform : Component {
		Vector3 local;
		Transform up;
		internal List<Transform> children = new List<Transform> ();
		public Vector3 localScale = Vector3.one;
		public Vector3 localEulerAngles;

		public Transform parent { get { return up; } }
		public int childCount { get { return children.Count; } }
		public Vector3 localPosition { get { return local; } set { local = value; } }
		public Vector3 position {
			// The world position is the parent's position plus the local offset, so parent
			// rotation and scale are ignored, unlike Unity.
			get { return ReferenceEquals (up, null) ? local : up.position + local; }
			set { local = ReferenceEquals (up, null) ? value : value - up.position; }
		}

		// Keeps the world position, as Unity's SetParent does by default.
		public void SetParent (Transform parent) {
			Vector3 world = position;
			if (!ReferenceEquals (up, null))
				up.children.Remove (this);
			up = parent;
			if (!ReferenceEquals (parent, null))
				parent.children.Add (this);
			position = world;
		}

		public Transform GetChild (int index) {
			return children [index];
		}

		internal void take (Transform old) {
			local = old.local;
			localScale = old.localScale;
			up = old.up;
			if (!ReferenceEquals (up, null))
				up.children [up.children.IndexOf (old)] = this;
			children = old.children;
			foreach (Transform child in children)
				child.up = this;
		}
	}

	public class RectTransform : Transform {
		public Vector2 anchoredPosition;
		public Vector2 sizeDelta;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;
		internal List<Coroutine> routines = new List<Coroutine> ();
		internal List<Coroutine> invokes = new List<Coroutine> ();

		// Counts scaled time from the next frame on.
		public void Invoke (string methodName, float time) {
			invokes.Add (new Coroutine { name = methodName, wait = time, frame = host.frame_count });
		}

		public Coroutine StartCoroutine (IEnumerator routine) {
			return host.start (this, routine, null);
		}

		public Coroutine StartCoroutine (string methodName) {
			return host.start (this, host.call (this, methodName, new object[0]) as IEnumerator, methodName);
		}

		public void StopCoroutine (string methodName) {
			foreach (Coroutine c in routines)
				if (c.name == methodName)
					c.done = true;
		}

		public void StopAllCoroutines () {
			foreach (Coroutine c in routines)
				c.done = true;
		}
	}

	public sealed class Coroutine {
		internal IEnumerator routine;
		internal string name;
		internal float wait;
		internal int frame;
		internal bool done;
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public class AsyncOperation {
		internal int scene;
		public float progress { get; internal set; }
		public bool isDone { get; internal set; }
	}

	public static class Time {
		public static float timeScale = 1f;
		public static float deltaTime { get; internal set; }
		/// <summary>
		/// Unity smooths this over recent frames; here it equals deltaTime, which host.frame sets
		/// to timeScale divided by 60.
		/// </summary>
		public static float smoothDeltaTime { get { return deltaTime; } }
	}

	public static class Application {
		public static int targetFrameRate;

		public static void LoadLevel (int index) {
			host.pending = index;
		}

		public static void LoadLevel (string name) {
			host.pending = host.index (name);
		}

		public static AsyncOperation LoadLevelAsync (string name) {
			host.loading = new AsyncOperation { scene = host.index (name) };
			return host.loading;
		}

		public static void Quit () {
			host.quit = true;
			host.print ("Quit");
		}

		public static void OpenURL (string url) {
			// Prints the address instead of opening it.
			host.print ("OpenURL " + url);
		}
	}

	public static class Debug {
		public static void Log (object message) {
			host.print ("" + message);
		}

		public static void LogError (object message) {
			host.print ("error: " + message);
		}
	}

	public static class Random {
		static System.Random source = new System.Random ();

		public static int Range (int min, int max) {
			return max > min ? source.Next (min, max) : min;
		}

		public static float Range (float min, float max) {
			return min + (max - min) * (source.Next (16777217) / 16777216f);
		}
	}

	public static class PlayerPrefs {
		internal static Dictionary<string, int> values = new Dictionary<string, int> ();
		internal static string file;

		public static int GetInt (string key) {
			int value;
			return values.TryGetValue (key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value) {
			values [key] = value;
			// Each SetInt writes the file at once, unlike Unity, which writes prefs to disk on
			// quit or on PlayerPrefs.Save.
			save ();
		}

		public static bool HasKey (string key) {
			return values.ContainsKey (key);
		}

		public static void DeleteAll () {
			values.Clear ();
			save ();
		}

		static void save () {
			if (file == null)
				return;
			List<string> lines = new List<string> ();
			foreach (KeyValuePair<string, int> pair in values)
				lines.Add (pair.Key + "=" + pair.Value);
			File.WriteAllLines (file, lines);
		}
	}

	public enum KeyCode { Escape = 27 }

	public static class Input {
		internal static bool tapped, back;

		public static bool GetMouseButtonDown (int button) {
			return button == 0 && tapped;
		}

		public static bool GetKeyDown (KeyCode key) {
			return key == KeyCode.Escape && back;
		}
	}

	/// <summary>
	/// The Unity player's side: scenes by build index, frames at 60 a second, taps, the back key and
	/// the contacts that the physics engine would report.
	/// </summary>
	public static class host {
		public static List<GameObject> objects = new List<GameObject> ();
		public static Action<string> print = Console.WriteLine;
		public static int scene = -1;
		public static int frame_count;
		public static int exceptions;
		public static bool quit;
		internal static bool building;
		internal static int pending = -1;
		internal static AsyncOperation loading;
		static Dictionary<int, string> names = new Dictionary<int, string> ();
		static Dictionary<int, Action> builders = new Dictionary<int, Action> ();
		static List<GameObject[]> contacts = new List<GameObject[]> ();
		static Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo> ();

		public static string scene_name { get { string name; return names.TryGetValue (scene, out name) ? name : ""; } }
		public static IDictionary<string, int> saved { get { return PlayerPrefs.values; } }

		public static void register (int index, string name, Action build) {
			names [index] = name;
			builders [index] = build;
		}

		public static int index (string name) {
			foreach (KeyValuePair<int, string> pair in names)
				if (pair.Value == name)
					return pair.Key;
			throw new ArgumentException ("no scene " + name);
		}

		// Saved values live in this file from now on, or in memory when it is null.
		public static void prefs (string file) {
			PlayerPrefs.file = file;
			PlayerPrefs.values.Clear ();
			if (file != null && File.Exists (file))
				foreach (string line in File.ReadAllLines (file)) {
					string[] pair = line.Split ('=');
					PlayerPrefs.values [pair [0]] = int.Parse (pair [1]);
				}
		}

		// Replaces the scene's objects with a fresh build of the scene, then wakes its scripts.
		public static void load (int index) {
			pending = -1;
			loading = null;
			contacts.Clear ();
			LeanTween.tweens.Clear ();
			foreach (GameObject g in objects.ToArray ())
				Object.Destroy (g);
			scene = index;
			building = true;
			try {
				builders [index] ();
			} finally {
				building = false;
			}
			foreach (MonoBehaviour m in scripts ())
				if (m.gameObject.activeInHierarchy)
					wake (m);
		}

		public static void tap () {
			Input.tapped = true;
		}

		public static void back () {
			Input.back = true;
		}

		public static void frame () {
			frame_count++;
			Time.deltaTime = Time.timeScale / 60f;
			foreach (GameObject[] pair in contacts.ToArray ())
				if (touching (pair [0], pair [1]))
					trigger (pair [0], pair [1], "OnTriggerStay2D");
			List<MonoBehaviour> all = scripts ();
			foreach (MonoBehaviour m in all)
				if (m && m.gameObject.activeInHierarchy) {
					if (!m.awoken)
						wake (m);
					if (m.enabled && !m.started) {
						m.started = true;
						call (m, "Start", new object[0]);
					}
				}
			message (all, "Update");
			foreach (MonoBehaviour m in all)
				if (m)
					step (m);
			guard (LeanTween.update);
			message (all, "LateUpdate");
			Input.tapped = Input.back = false;
			if (loading != null && (loading.progress += 0.25f) >= 1f) {
				loading.progress = 1f;
				pending = loading.scene;
				loading.isDone = true;
			}
			settle ();
		}

		// A scene load asked for outside a frame happens once the call that asked is over.
		public static void settle () {
			if (pending >= 0)
				load (pending);
		}

		public static void touch (GameObject a, GameObject b) {
			if (!touching (a, b))
				return;
			contacts.Add (new GameObject[] { a, b });
			trigger (a, b, "OnTriggerEnter2D");
		}

		public static void leave (GameObject a, GameObject b) {
			contacts.RemoveAll (pair => pair [0] == a && pair [1] == b || pair [0] == b && pair [1] == a);
			trigger (a, b, "OnTriggerExit2D");
		}

		// A trigger contact is reported to both sides, each with the other's collider.
		static void trigger (GameObject a, GameObject b, string method) {
			send (a, method, b.GetComponent<Collider2D> ());
			send (b, method, a.GetComponent<Collider2D> ());
		}

		public static void land (GameObject a, GameObject b) {
			if (!touching (a, b))
				return;
			send (a, "OnCollisionEnter2D", new Collision2D { gameObject = b, collider = b.GetComponent<Collider2D> () });
			send (b, "OnCollisionEnter2D", new Collision2D { gameObject = a, collider = a.GetComponent<Collider2D> () });
		}

		// Runs an action as Unity runs a script's code: an exception is logged and play goes on.
		public static void guard (Action action) {
			try {
				action ();
			} catch (Exception e) {
				exceptions++;
				Debug.LogError (e is TargetInvocationException ? e.InnerException : e);
			}
		}

		static bool touching (GameObject a, GameObject b) {
			Collider2D x = a.GetComponent<Collider2D> (), y = b.GetComponent<Collider2D> ();
			return x && y && x.enabled && y.enabled && a.activeInHierarchy && b.activeInHierarchy;
		}

		internal static void send (GameObject g, string method, params object[] arguments) {
			foreach (Component c in g.components.ToArray ())
				if (c is MonoBehaviour)
					call (c, method, arguments);
		}

		static void message (List<MonoBehaviour> all, string method) {
			foreach (MonoBehaviour m in all)
				if (m && m.started && m.enabled && m.gameObject.activeInHierarchy)
					call (m, method, new object[0]);
		}

		static List<MonoBehaviour> scripts () {
			List<MonoBehaviour> all = new List<MonoBehaviour> ();
			foreach (GameObject g in objects)
				foreach (Component c in g.components)
					if (c is MonoBehaviour)
						all.Add ((MonoBehaviour)c);
			return all;
		}

		internal static void wake (MonoBehaviour m) {
			m.awoken = true;
			call (m, "Awake", new object[0]);
		}

		// Finds a message by name whatever its access, as Unity does.
		internal static object call (object target, string method, object[] arguments) {
			Type type = target.GetType ();
			(Type, string, int) key = (type, method, arguments.Length);
			MethodInfo found;
			if (!methods.TryGetValue (key, out found)) {
				for (Type t = type; t != null && found == null; t = t.BaseType)
					foreach (MethodInfo mi in t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (mi.Name == method && mi.GetParameters ().Length == arguments.Length)
							found = mi;
				methods [key] = found;
			}
			if (found == null)
				return null;
			object result = null;
			guard (() => result = found.Invoke (target, arguments));
			return result;
		}

		internal static Coroutine start (MonoBehaviour m, IEnumerator routine, string name) {
			Coroutine c = new Coroutine { routine = routine, name = name };
			if (routine != null) {
				m.routines.Add (c);
				advance (c);
			}
			return c;
		}

		// Coroutines stop while their object is inactive; waits and Invoke count scaled time.
		static void step (MonoBehaviour m) {
			foreach (Coroutine c in m.routines.ToArray ()) {
				if (!m.gameObject.activeInHierarchy)
					c.done = true;
				if (c.done || c.frame == frame_count)
					continue;
				if (c.wait > 0f && (c.wait -= Time.deltaTime) > 0.00001f)
					continue;
				advance (c);
			}
			m.routines.RemoveAll (c => c.done);
			foreach (Coroutine c in m.invokes.ToArray ())
				if (c.frame != frame_count && (c.wait -= Time.deltaTime) <= 0.00001f) {
					m.invokes.Remove (c);
					call (m, c.name, new object[0]);
				}
		}

		static void advance (Coroutine c) {
			c.frame = frame_count;
			c.wait = 0f;
			bool more = false;
			guard (() => more = c.routine.MoveNext ());
			if (!more)
				c.done = true;
			else if (c.routine.Current is WaitForSeconds)
				c.wait = ((WaitForSeconds)c.routine.Current).seconds;
		}
	}
}

// Plain stand-in for the Unity engine's objects, frames, time and saved prefs: the engine does not run here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		/// <summary>
		/// This stub treats the argument as a GameObject, so a component cannot be destroyed alone
		/// as in Unity. The object leaves the scene at the end of the first frame whose time
		/// reaches now + t, and its children go with it.
		/// </summary>
		public static void Destroy (Object obj, float t = 0) {
			((GameObject)obj).destroyAt = Time.now + t;
		}

		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object {
			GameObject copy = Copy (original as GameObject, null);
			copy.transform.position = position;
			return copy as T;
		}

		static GameObject Copy (GameObject original, Transform parent) {
			GameObject copy = new GameObject (original.name + (parent == null ? "(Clone)" : ""));
			copy.tag = original.tag;
			copy.activeSelf = original.activeSelf;
			copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			foreach (Component c in original.components.Skip (1)) {
				// Components are copied field by field, so references into the original's
				// hierarchy still point at the original; Unity redirects them to the copies.
				Component clone = (Component)c.MemberwiseClone ();
				clone.gameObject = copy;
				clone.awoken = clone.started = false;
				copy.Attach (clone);
			}
			foreach (Transform child in original.transform.children)
				Copy (child.gameObject, copy.transform);
			return copy;
		}

		public static T[] FindObjectsOfType<T> () where T : Object {
			return GameObject.scene.Where (go => go.activeInHierarchy).SelectMany (go => go.components).OfType<T> ().ToArray ();
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		internal bool awoken, started;

		public Transform transform { get { return gameObject.transform; } }
		public new string name { get { return gameObject.name; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }

		internal void Send (string message, params object[] args) {
			MethodInfo method = GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null && method.GetParameters ().Length == args.Length)
				method.Invoke (this, args);
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		class Routine { public MonoBehaviour owner; public IEnumerator steps; public int frame; public double at; }
		static List<Routine> routines = new List<Routine> ();

		public void StartCoroutine (IEnumerator steps) {
			Resume (new Routine { owner = this, steps = steps });
		}

		public void Invoke (string method, float time) {
			StartCoroutine (Later (method, time));
		}

		IEnumerator Later (string method, float time) {
			yield return new WaitForSeconds (time);
			Send (method);
		}

		static void Resume (Routine routine) {
			if (!routine.steps.MoveNext ())
				return;
			WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
			routine.frame = Time.frameCount;
			routine.at = Time.now + (wait == null ? 0 : wait.seconds);
			routines.Add (routine);
		}

		internal static void RunCoroutines () {
			foreach (Routine routine in routines.ToList ()) {
				// Routines end here only when their object leaves the scene; Unity also stops them
				// when the object is deactivated.
				if (!GameObject.scene.Contains (routine.owner.gameObject))
					routines.Remove (routine);
				else if (Time.frameCount > routine.frame && Time.now >= routine.at - 1e-6) {
					routines.Remove (routine);
					Resume (routine);
				}
			}
		}

		internal static void StopAll () {
			routines.Clear ();
		}

		public static void print (object message) {
			Console.WriteLine (message);
		}
	}

	public class GameObject : Object {
		internal static List<GameObject> scene = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();
		internal bool activeSelf = true;
		internal double destroyAt = double.MaxValue;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add (transform);
			scene.Add (this);
		}

		public GameObject gameObject { get { return this; } }
		internal bool destroyed { get { return destroyAt <= Time.now || (transform.parent != null && transform.parent.gameObject.destroyed); } }
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public static GameObject Find (string name) {
			return scene.FirstOrDefault (go => go.name == name && go.activeInHierarchy);
		}

		public static GameObject FindWithTag (string tag) {
			return FindGameObjectsWithTag (tag).FirstOrDefault ();
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return FindWithTag (tag);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return scene.Where (go => go.tag == tag && go.activeInHierarchy).ToArray ();
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T ();
			component.gameObject = this;
			Attach (component);
			return component;
		}

		internal void Attach (Component component) {
			components.Add (component);
			Wake ();
		}

		public void SetActive (bool value) {
			activeSelf = value;
			Wake ();
		}

		void Wake () {
			if (!activeInHierarchy)
				return;
			foreach (Component c in components.Where (c => !c.awoken).ToList ()) {
				c.awoken = true;
				c.Send ("Awake");
			}
			foreach (Transform child in transform.children.ToList ())
				child.gameObject.Wake ();
		}

		public void SendMessage (string message, object value) {
			// Only methods with exactly one parameter are called; Unity also calls a receiver that
			// has no parameters.
			foreach (Component c in components.ToList ())
				c.Send (message, value);
		}
	}

	public class Transform : Component {
		Transform parentTransform;
		internal List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Vector3 forward = new Vector3 (0, 0, 1);

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
			}
		}

		public Vector3 position {
			// Adds only the parent's position; Unity also applies the parent's rotation and scale.
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Transform GetChild (int index) {
			return children[index];
		}

		public void LookAt (Vector3 target) {
			forward = (target - position).normalized;
		}

		public Vector3 TransformDirection (Vector3 direction) {
			Vector3 right = Vector3.Cross (Vector3.up, forward).normalized;
			return right * direction.x + Vector3.Cross (forward, right) * direction.y + forward * direction.z;
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public static class Time {
		internal static double now;
		public static int frameCount;
		public static float deltaTime;
		public static float timeScale = 1;
		public static float time { get { return (float)now; } }
	}

	public enum RuntimePlatform { IPhonePlayer, Android }

	public static class Application {
		static string nextLevel;
		public static Action<string> onLoadLevel;
		public static string loadedLevelName;
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

		public static void LoadLevel (string name) {
			nextLevel = name;
		}

		public static void OpenURL (string url) {
			Console.WriteLine ("opens " + url);
		}

		public static void RunFrame () {
			Time.frameCount++;
			// Every frame is a fixed 1/60 s of scaled time, and FixedUpdate runs once in each; in
			// Unity, FixedUpdate follows its own fixed step.
			Time.deltaTime = Time.timeScale / 60f;
			Time.now += Time.deltaTime;
			Each (c => { if (!c.started) { c.started = true; c.Send ("Start"); } });
			Each (c => c.Send ("FixedUpdate"));
			Each (c => c.Send ("Update"));
			MonoBehaviour.RunCoroutines ();
			GameObject.scene.RemoveAll (go => go.destroyed);
			if (nextLevel != null) {
				GameObject.scene.Clear ();
				MonoBehaviour.StopAll ();
				loadedLevelName = nextLevel;
				nextLevel = null;
				onLoadLevel (loadedLevelName);
			}
		}

		static void Each (Action<Component> call) {
			foreach (Component c in Object.FindObjectsOfType<Component> ())
				if (c.gameObject.activeInHierarchy)
					call (c);
		}
	}

	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values {
			get {
				if (values == null)
					values = File.Exists (file) ? File.ReadAllLines (file).Select (line => line.Split ('=')).ToDictionary (p => p[0], p => int.Parse (p[1])) : new Dictionary<string, int> ();
				return values;
			}
		}

		public static int GetInt (string key) {
			int value;
			Values.TryGetValue (key, out value);
			return value;
		}

		public static void SetInt (string key, int value) {
			Values[key] = value;
			// Unlike Unity, the whole set is rewritten to a text file on each SetInt, so values
			// carry over between runs.
			File.WriteAllLines (file, Values.Select (p => p.Key + "=" + p.Value));
		}
	}
}

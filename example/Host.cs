/*
 * Runs the game's scripts as a text session. Open makes LayOut the load hook, requests a scene and
 * runs frames until no load is pending. Do turns one typed action into engine calls, most of them
 * followed by a frame. Both end in Show, which prints the scene name, the Player object's position
 * and every active image, text and button. LayOut fills watched and sets fresh, and Frame reads
 * fresh.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Object = UnityEngine.Object;

// Runs the frames, passes the player's actions on and prints the scene as a player sees it.
public static partial class Host {
	/// <summary>
	/// Object names that Show reports under "in view" while an active object carries one; emptied
	/// on every load.
	/// </summary>
	static List<string> watched = new List<string> ();
	static bool fresh;

	public static void Open (string scene) {
		// LoadLevel only records the name; the scene is built at the end of the first RunFrame,
		// which calls this hook.
		Application.onLoadLevel = LayOut;
		Application.LoadLevel (scene);
		Frame ();
		Show ();
	}

	// A scene that a frame has just laid out gets its first frame before the player sees it.
	static void Frame () {
		fresh = false;
		Application.RunFrame ();
		if (fresh)
			Frame ();
	}

	public static void Do (string line) {
		// Only the first space splits, so "hit Empty Boat" keeps the tag "Empty Boat"; a blank
		// line falls through to the help text.
		string[] words = line.Trim ().Split (' ', 2);
		string what = words.Length > 1 ? words[1] : "";
		string[] values = what.Split (' ');
		switch (words[0]) {
		case "wait":
			// Seconds become frames at 60 per second: "wait 1.5" runs 90 frames and "wait 0.3"
			// runs 18.
			for (int i = (int)Math.Round (Number (what) * 60); i > 0; i--)
				Frame ();
			break;
		case "click":
			// Takes the first active script whose type has a public method of that name with no
			// parameters.
			MonoBehaviour script = Object.FindObjectsOfType<MonoBehaviour> ().FirstOrDefault (s => s.GetType ().GetMethod (what, Type.EmptyTypes) != null);
			if (script == null)
				Console.WriteLine ("no script of this scene has " + what);
			else
				script.GetType ().GetMethod (what, Type.EmptyTypes).Invoke (script, null);
			Frame ();
			break;
		case "press":
		case "release":
			GameObject button = GameObject.FindWithTag (what);
			if (button == null)
				Console.WriteLine ("no button is tagged " + what);
			else if (words[0] == "press")
				button.GetComponent<IPointerDownHandler> ().OnPointerDown (new PointerEventData ());
			else
				button.GetComponent<IPointerUpHandler> ().OnPointerUp (new PointerEventData ());
			Frame ();
			break;
		case "touch":
			// The touch lasts exactly one frame, so scripts see a single Began touch at that
			// screen point.
			Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector3 (Number (values[0]), Number (values[1]), 0) } };
			Frame ();
			Input.touches = new Touch[0];
			break;
		case "input":
			// The value stays set and no frame runs, so it acts from the next action that runs
			// frames.
			Input.axes[values[0]] = Number (values[1]);
			break;
		case "hit":
			// Every component on the Player object that has a one-parameter OnCollisionEnter
			// receives the first active object with this tag.
			GameObject target = GameObject.FindWithTag (what);
			if (target == null)
				Console.WriteLine ("nothing in this scene is tagged " + what);
			else
				GameObject.FindWithTag ("Player").SendMessage ("OnCollisionEnter", new Collision (target));
			Frame ();
			break;
		default:
			Console.WriteLine ("actions: wait S, click NAME, press TAG, release TAG, touch X Y, input NAME V, hit TAG");
			break;
		}
		Show ();
	}

	static float Number (string text) {
		return float.Parse (text, CultureInfo.InvariantCulture);
	}

	static void Show () {
		GameObject shark = GameObject.FindWithTag ("Player");
		Console.WriteLine ("[" + Application.loadedLevelName + "]" + (shark == null ? "" : " shark at " + shark.transform.position));
		// Inactive objects are left out, while a disabled Image on an active object prints as
		// hidden.
		foreach (Behaviour ui in Object.FindObjectsOfType<Behaviour> ()) {
			if (ui is Image image)
				Console.WriteLine ("  " + ui.name + ": fill " + image.fillAmount.ToString ("0.00", CultureInfo.InvariantCulture) + (image.enabled ? ", shown" : ", hidden"));
			else if (ui is Text text)
				Console.WriteLine ("  " + ui.name + ": \"" + text.text + "\"");
			else if (ui is Button)
				Console.WriteLine ("  " + ui.name + ": button " + (ui.enabled ? "enabled" : "disabled"));
		}
		string[] shown = watched.Where (name => GameObject.Find (name) != null).ToArray ();
		if (shown.Length > 0)
			Console.WriteLine ("  in view: " + string.Join (", ", shown));
	}
}

/*
 * Builds each scene when the engine's load hook fires: it resets the watched names, marks the
 * scene fresh and makes tagged objects whose script fields point at one another. AddComponent
 * wakes a component at once on an active object. Fields set after that call are therefore missing
 * during Awake, but they are in place for Start, which runs in the next frame. A scene name with
 * no layout prints a note and leaves the scene empty.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// The scenes that the scripts load, laid out with the fields that the scripts read: plain objects, no art.
public static partial class Host {

	static void LayOut (string scene) {
		watched.Clear ();
		// Makes Frame run one more frame, so Start and a first Update have run before Show prints.
		fresh = true;
		switch (scene) {
		case "LoadingScene":
			Make ("Loading").AddComponent<LoadingScene> ();
			break;
		case "SplashScreen":
			Make ("Splash").AddComponent<SplashScreen> ().imageFill = Bar (null);
			break;
		case "MainMenuScene":
			Speaker ();
			Make ("StartAppCaller").AddComponent<StartAppShowScript> ();
			MainMenuClickListeners menu = Make ("Menu").AddComponent<MainMenuClickListeners> ();
			menu.loadingIMg = Panel (out menu.imageFill);
			break;
		case "LevelSelection":
			LayOutLevelSelection ();
			break;
		case "Levels":
			LayOutLevels ();
			break;
		default:
			Console.WriteLine ("the scene " + scene + " is not laid out");
			break;
		}
	}

	/// <summary>
	/// The constructor has already added the object to the scene list; tag and parent are set
	/// afterwards.
	/// </summary>
	static GameObject Make (string name, Transform parent = null, string tag = "Untagged") {
		GameObject go = new GameObject (name);
		go.tag = tag;
		go.transform.parent = parent;
		return go;
	}

	static T Ui<T> (string name) where T : Component, new() {
		return Make (name).AddComponent<T> ();
	}

	static GameObject Hidden (string name, Transform parent = null) {
		GameObject go = Make (name, parent);
		// Inactive objects are skipped by Find, by frames and by Show, so the name appears in view
		// only once a script activates it.
		go.SetActive (false);
		watched.Add (name);
		return go;
	}

	static GameObject Bar (Transform parent) {
		GameObject bar = Make ("LoadingBar", parent);
		bar.AddComponent<Image> ();
		bar.AddComponent<BarComple> ();
		return bar;
	}

	static GameObject Panel (out GameObject bar) {
		GameObject panel = Make ("LoadingPanel");
		panel.AddComponent<Image> ();
		bar = Bar (panel.transform);
		// The bar's components were woken while the panel was still active, but hiding the panel
		// keeps them out of frames until a script shows it.
		panel.SetActive (false);
		return panel;
	}

	// The camera with the game's sounds; each clip is a silent placeholder named after its field.
	static GameObject Speaker () {
		GameObject camera = Make ("Main Camera", null, "MainCamera");
		// Kept inactive until every clip is set, so AudioScript's Awake, sent by the SetActive
		// (true) below, finds all its clips.
		camera.SetActive (false);
		camera.AddComponent<Camera> ();
		AudioScript sounds = camera.AddComponent<AudioScript> ();
		// Each clip lasts one second, which is how long a non-looping source reports isPlaying;
		// its name is what "sound: ..." prints.
		foreach (FieldInfo field in typeof (AudioScript).GetFields ())
			if (field.FieldType == typeof (AudioClip))
				field.SetValue (sounds, new AudioClip (field.Name, 1));
		camera.SetActive (true);
		return camera;
	}

	static void LayOutLevelSelection () {
		Speaker ();
		LevelSelection menu = Make ("Menu").AddComponent<LevelSelection> ();
		// Index i holds stage i + 1, so Level1 and Lock1 sit at index 0.
		menu.LevelButtons = new GameObject[10];
		menu.Locks = new GameObject[10];
		for (int i = 0; i < 10; i++) {
			menu.LevelButtons[i] = Ui<Button> ("Level" + (i + 1)).gameObject;
			menu.Locks[i] = Ui<Image> ("Lock" + (i + 1)).gameObject;
		}
		menu.loadingIMG = Panel (out menu.imageFill);
	}

	static void LayOutLevels () {
		// The camera is at z = -10 and faces +z. A touch at (5, -3) becomes a ray through the jump
		// button's box at (5, -3, 0). "touch 0 0" passes above the shark's box, which spans y from
		// -1.5 to -0.5.
		Speaker ().transform.position = new Vector3 (0, 0, -10);
		GameObject shark = Make ("Shark", null, "Player");
		shark.transform.position = new Vector3 (0, -1, 0);
		shark.AddComponent<CharacterController> ();
		CharacterMotor motor = shark.AddComponent<CharacterMotor> ();
		motor.movement.gravity = 0;
		// With both gravities at zero, the shark keeps its depth unless a script moves it.
		shark.AddComponent<SharkJump> ().gravity = 0;
		shark.AddComponent<Movement> ();
		shark.AddComponent<Collider> ();
		SharkDistruction bites = shark.AddComponent<SharkDistruction> ();
		bites.shark = shark.AddComponent<Animation> ();

		Image blue = Ui<Image> ("BlueOverlay");
		foreach (string tag in new[] { "Up", "Down" }) {
			ChangeGravity button = Make (tag + "Button", null, tag).AddComponent<ChangeGravity> ();
			button.cMotor = motor;
			button.blueImage = blue;
		}
		GameObject jump = Make ("JumpButton", null, "JumpBtn");
		jump.transform.position = new Vector3 (5, -3, 0);
		jump.AddComponent<Collider> ();
		jump.AddComponent<Jump> ();

		bites.count = Ui<Text> ("count");
		bites.boatCount = Ui<Text> ("boatCount");
		bites.SoldierCount = Ui<Text> ("SoldierCount");
		bites.ballCount = Ui<Text> ("ballCount");
		bites.umbrellaCount = Ui<Text> ("umbrellaCount");
		bites.manCount = Ui<Text> ("manCount");
		Image health = Ui<Image> ("HealthBar");
		GameObject fail = Ui<Image> ("FailPanel").gameObject;
		fail.SetActive (false);
		bites.objsuccess = Ui<Image> ("SuccessPanel").gameObject;
		bites.objsuccess.SetActive (false);

		// Each hidden object goes into two fields, so a script using either field can bring it
		// into view.
		bites.MeninMouth = bites.Msoldiers = Hidden ("MeninMouth");
		bites.civilianInMouth = bites.mcivilian = Hidden ("civilianInMouth");
		bites.Female = bites.cf01 = Hidden ("Female");
		bites.officer = bites.mofficer = Hidden ("officer");
		bites.CivilianMother = bites.mcmother = Hidden ("CivilianMother");
		bites.cf02 = Hidden ("cf02");
		GameObject prefabs = Make ("Prefabs");
		prefabs.SetActive (false);
		// As a child of the inactive Prefabs object, the original never runs or shows. A copy made
		// by Instantiate is top level, active and named "BloodSplatters(Clone)".
		bites.BloodSplatters = Make ("BloodSplatters", prefabs.transform);
		watched.Add ("BloodSplatters(Clone)");

		foreach (string tag in new[] { "Civilians", "Civilian_Female01", "Civilian_Mother", "Officer", "Soldiers", "Boat", "Empty Boat", "Umbrella", "Ball", "Fishes" })
			for (int i = 1; i <= (tag == "Boat" ? 6 : 2); i++) {
				GameObject thing = Make (tag + i, null, tag);
				for (int part = 0; part < 5; part++)
					Make (tag + i + " part" + part, thing.transform);
			}

		// The enemy starts 10 units from the shark along x.
		GameObject enemy = Make ("EnemySoldier");
		enemy.transform.position = new Vector3 (10, -1, 0);
		LookShark soldier = enemy.AddComponent<LookShark> ();
		soldier.Target = shark.transform;
		soldier.fire = enemy.AddComponent<Animation> ();
		soldier.healthbar = health;
		soldier.objfail = fail;
		soldier.fireSplater = Hidden ("MuzzleFlash", enemy.transform);
		soldier.cube = Make ("Cube", enemy.transform);
		soldier.BloodSplatters = bites.BloodSplatters;
	}
}

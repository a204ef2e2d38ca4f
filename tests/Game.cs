using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Opens a scene through the example host and returns what the actions after it print.
static class Game {
	public static string Open (string scene, params string[] actions) {
		Input.axes.Clear ();
		return Output (() => Host.Open (scene)) + Do (actions);
	}

	public static string Do (params string[] actions) {
		return Output (() => Array.ForEach (actions, Host.Do));
	}

	public static string Output (Action play) {
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		play ();
		return output.ToString ();
	}

	public static Vector3 Shark { get { return GameObject.FindWithTag ("Player").transform.position; } }
}

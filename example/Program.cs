using System;

// The host's part: opens the first scene, then hands each typed action to it and shows what a player sees.
public static class Program {
	public static void Main (string[] args) {
		Host.Open (args.Length > 0 ? args[0] : "LoadingScene");
		string line;
		while ((line = Console.ReadLine ()) != null) {
			try {
				Host.Do (line);
			} catch (Exception e) {
				Console.WriteLine ("error: " + (e.InnerException ?? e).Message);
			}
		}
	}
}

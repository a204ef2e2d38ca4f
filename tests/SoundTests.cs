/*
 * Tests the camera's AudioScript and StaticVariables.reset by capturing Game.Output text and
 * counting "sound: <clip>" lines for each clip. Sound tests reopen the main menu scene with sounds
 * enabled. StaticVariables fields are static and shared by every test here, so tests that turn
 * soundsEnabled off set it back to true.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class SoundTests {
	static AudioScript Sounds () {
		StaticVariables.soundsEnabled = true;
		Game.Open ("MainMenuScene");
		return GameObject.Find ("Main Camera").GetComponent<AudioScript> ();
	}

	/// <summary>
	/// The clip name goes into the pattern unescaped, so it must hold no regex metacharacters. The
	/// trailing \b stops a longer name that starts with the clip from counting.
	/// </summary>
	static int Plays (string output, string clip) {
		return Regex.Matches (output, "sound: " + clip + "\\b").Count;
	}

	[Fact]
	public void WaitingCodesKeepTheirClipWhileOthersRestart () {
		AudioScript sounds = Sounds ();
		string output = Game.Output (() => {
			sounds.playMusic (12);
			sounds.playMusic (12);
			sounds.playMusic (13);
			sounds.playMusic (13);
		});
		// Two calls with code 12 log its clip once, while two calls with code 13 log it twice.
		Assert.Equal (1, Plays (output, "CarCollisonClip"));
		Assert.Equal (2, Plays (output, "MetalFenceClip"));
	}

	[Fact]
	public void SoundsOffOnlyStopTheMusicAndSilenceTheClick () {
		AudioScript sounds = Sounds ();
		sounds.playMusic (-1);
		StaticVariables.soundsEnabled = false;
		string output = Game.Output (() => {
			sounds.playMusic (12);
			sounds.playMusic (-1);
			sounds.playButtonClickSound ();
			sounds.playMusic (-2);
		});
		StaticVariables.soundsEnabled = true;
		// The test expects no call to log anything while sounds are disabled, and expects the
		// source to end stopped.
		Assert.Equal ("", output);
		Assert.False (sounds.GetComponent<AudioSource> ().isPlaying);
	}

	[Fact]
	public void StopWalkingSoundStopsFenceWalkAndRun () {
		AudioScript sounds = Sounds ();
		string output = Game.Output (() => {
			for (int round = 0; round < 2; round++) {
				sounds.playMusic (5);
				sounds.playMusic (6);
				sounds.playMusic (7);
				sounds.stopWalkingSound ();
			}
		});
		// Two rounds give two logs per clip only if each round, after stopWalkingSound, plays all
		// three clips again.
		Assert.Equal (2, Plays (output, "FenceCollisionClip"));
		Assert.Equal (2, Plays (output, "walkClip"));
		Assert.Equal (2, Plays (output, "runClip"));
	}

	[Fact]
	public void ResetClearsTheLevelStateAndKeepsLevelAndSettings () {
		StaticVariables.LevelCounter = 4;
		StaticVariables.soundsEnabled = false;
		StaticVariables.mathclamp = false;
		// The chained assignment sets all five counters to 3, so a zero sum after reset shows
		// every one was cleared.
		StaticVariables.boat = StaticVariables.umbrella = StaticVariables.soldiers = StaticVariables.MenCounter = StaticVariables.Count = 3;
		StaticVariables.LevelEnd = StaticVariables.GameSuccess = true;
		StaticVariables.reset ();
		Assert.Equal (4, StaticVariables.LevelCounter);
		Assert.False (StaticVariables.soundsEnabled);
		Assert.True (StaticVariables.mathclamp);
		Assert.Equal (0, StaticVariables.boat + StaticVariables.umbrella + StaticVariables.soldiers + StaticVariables.MenCounter + StaticVariables.Count);
		Assert.False (StaticVariables.LevelEnd || StaticVariables.GameSuccess);
		StaticVariables.soundsEnabled = true;
	}
}

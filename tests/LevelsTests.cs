/*
 * Plays the Levels scene through the host and checks both what it prints and where the Player
 * object stands. Play clears the shared static state and sets the stage number before opening,
 * since static values carry over from test to test. Waits count 60 frames per second, and the
 * shark starts at (0, -1, 0).
 */
using UnityEngine;
using Xunit;

public class LevelsTests {
	static string Play (int stage, params string[] actions) {
		StaticVariables.reset ();
		StaticVariables.LevelCounter = stage;
		return Game.Open ("Levels", actions);
	}

	[Fact]
	public void DivingMovesTheSharkAtOneUnitASecondAndShowsTheBlueBelowTheSurface () {
		Assert.Contains ("BlueOverlay: fill 1.00, hidden", Play (1));
		string down = Game.Do ("press Down", "wait 1", "release Down");
		// One second of Down from -1 ends at -2, so the shark moves one unit per second.
		Assert.Equal (-2, Game.Shark.y, 1);
		Assert.Contains ("BlueOverlay: fill 1.00, shown", down);
		Game.Do ("wait 1");
		// After release the shark stays put, since the scene zeroes gravity.
		Assert.Equal (-2, Game.Shark.y, 1);
		Assert.Contains ("BlueOverlay: fill 1.00, hidden", Game.Do ("press Up", "wait 2"));
		// Two seconds of Up from -2 end at -0.7, not at 0, and the three-decimal check pins that
		// height.
		Assert.Equal (-0.7f, Game.Shark.y, 3);
	}

	[Fact]
	public void TheClampHoldsTheDepthAboveOneHundred () {
		Play (1);
		GameObject.FindWithTag ("Player").transform.position = new Vector3 (0, -99.5f, 0);
		Game.Do ("press Down", "wait 1");
		// Starting at -99.5, a full second of diving would reach -100.5, but the shark stops at
		// -100.
		Assert.Equal (-100, Game.Shark.y, 3);
	}

	[Fact]
	public void ATouchOnTheJumpButtonLiftsTheSharkForOneSecondWithTheClampOff () {
		// "touch 0 0" hits no jump button, so the shark stays at -1.
		Play (1, "touch 0 0", "wait 0.5");
		Assert.Equal (-1, Game.Shark.y, 3);
		Game.Do ("touch 5 -3", "wait 0.5");
		// Half a second after the touch on the jump button, the shark is at 0.5, 1.5 units above
		// its start.
		Assert.Equal (0.5f, Game.Shark.y, 1);
		Assert.False (StaticVariables.mathclamp);
		Game.Do ("wait 1");
		// After a further second the clamp is back on and the shark rests at -0.7.
		Assert.True (StaticVariables.mathclamp);
		Assert.Equal (-0.7f, Game.Shark.y, 3);
	}

	[Fact]
	public void OffTheGroundSteeringAndHeldJumpDoNothing () {
		// Steering and a held jump input are set before the jump, yet x stays 0 and the height
		// matches the plain jump.
		Play (1, "input Horizontal 1", "input j 1", "touch 5 -3", "wait 0.5");
		Assert.Equal (0, Game.Shark.x, 3);
		Assert.Equal (0.5f, Game.Shark.y, 1);
	}

	[Fact]
	public void MoveVerticalMovesTheControllerAtMoveSpeed () {
		Play (1, "input Up 1", "click MoveVertical");
		Assert.Equal (0.1f, Game.Shark.x, 3);
	}

	[Fact]
	public void BitingAPersonShowsItInTheMouthAndCountsIt () {
		Play (1);
		string[] tags = { "Civilians", "Civilian_Female01", "Civilian_Mother", "Officer" };
		string[] mouths = { "civilianInMouth", "Female", "CivilianMother", "officer" };
		for (int i = 0; i < tags.Length; i++) {
			string output = Game.Do ("hit " + tags[i]);
			Assert.Contains ("sound: CarCollisonClip", output);
			// Each bite shows that person's mouth object and the blood copy, raises manCount by
			// one and removes the bitten object. Three seconds later the mouth object is hidden
			// again.
			Assert.Contains ("in view: " + mouths[i] + ", BloodSplatters(Clone)", output);
			Assert.Contains ("manCount: \"" + (i + 1) + "\"", output);
			Assert.Null (GameObject.Find (tags[i] + "1"));
			Assert.DoesNotContain (mouths[i], Game.Do ("wait 3"));
		}
		string soldier = Game.Do ("hit Soldiers");
		Assert.Contains ("MeninMouth", soldier);
		Assert.Contains ("SoldierCount: \"1\"", soldier);
		// A soldier raises SoldierCount to 1, while manCount still holds the four people.
		Assert.Contains ("manCount: \"4\"", soldier);
	}

	[Fact]
	public void BoatsCountAsPeopleOnStagesEightAndTenOnly () {
		string output = Play (1, "hit Boat", "hit Empty Boat");
		// The newline makes the match end at the clip name.
		Assert.Contains ("sound: woodenclip\n", output);
		Assert.Contains ("boatCount: \"1\"", output);
		Assert.Contains ("manCount: \"0\"", output);
		Assert.Equal (100, GameObject.Find ("Boat1").GetComponent<Rigidbody> ().velocity.z);
		Assert.NotNull (GameObject.Find ("Empty Boat1").GetComponent<Rigidbody> ());
		// On stage 8 a boat adds one to manCount; on stage 1 it adds none.
		Assert.Contains ("manCount: \"1\"", Play (8, "hit Boat"));
	}

	[Fact]
	public void OnStageTenBoatsStopCountingAfterFive () {
		// By the sixth hit no active object is tagged Boat, and both counters have stopped at 5.
		string output = Play (10, "hit Boat", "hit Boat", "hit Boat", "hit Boat", "hit Boat", "hit Boat");
		Assert.Contains ("nothing in this scene is tagged Boat", output);
		Assert.Equal (5, StaticVariables.boat);
		Assert.Equal (5, StaticVariables.MenCounter);
	}

	[Fact]
	public void UmbrellasBallsAndFishesHaveTheirOwnResults () {
		string output = Play (1, "hit Umbrella", "hit Ball", "hit Fishes");
		Assert.Contains ("sound: MetalFenceClip", output);
		Assert.Contains ("umbrellaCount: \"1\"", output);
		Assert.Contains ("ballCount: \"1\"", output);
		Assert.Contains ("Shark plays Bite", output);
		Assert.Null (GameObject.Find ("Fishes1"));
	}

	[Fact]
	public void TheEnemyShootsWithinRangeAndFailsTheStageAfterThirtyHits () {
		string output = Play (1, "wait 1.1");
		Assert.Contains ("EnemySoldier plays Shot_Rifle", output);
		Assert.Contains ("sound: TreeClip", output);
		// One hit takes 0.03 off the health fill, so thirty hits leave 1 − 30 × 0.03 = 0.10, which
		// is when the fail panel appears.
		Assert.Contains ("HealthBar: fill 0.97", output);
		Assert.Contains ("MuzzleFlash", output);
		Assert.DoesNotContain ("FailPanel", Game.Do ("wait 28"));
		output = Game.Do ("wait 2");
		Assert.Contains ("FailPanel", output);
		Assert.Contains ("HealthBar: fill 0.10", output);
		// At (-6, -1, 0) the shark is 16 units from the enemy at (10, -1, 0), and the enemy turns
		// idle within a second.
		GameObject.FindWithTag ("Player").transform.position = new Vector3 (-6, -1, 0);
		Assert.Contains ("EnemySoldier plays Idle", Game.Do ("wait 1"));
	}
}

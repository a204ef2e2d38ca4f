/*
 * Opens the menu scenes through the host and checks what they print, which scene they load and
 * what they store. Saved prefs persist in a file between tests, so each test that depends on one
 * sets it before opening its scene.
 */
using UnityEngine;
using Xunit;

public class MenuTests {
	static void LoadsOnceTheBarIsFull (string scene, string next) {
		// 1.5 s is 90 frames: the bar reads 0.91 and the scene has not changed yet. The next 18
		// frames load the following scene.
		Assert.Contains ("LoadingBar: fill 0.91", Game.Do ("wait 1.5"));
		Assert.Equal (scene, Application.loadedLevelName);
		Game.Do ("wait 0.3");
		Assert.Equal (next, Application.loadedLevelName);
	}

	[Fact]
	public void LoadingSceneLoadsTheAdsResetsAlterAdAndOpensTheMenu () {
		PlayerPrefs.SetInt ("AlterAd", 1);
		// 1.4 s, or 84 frames, keeps the loading scene; 0.2 s more brings the main menu.
		Assert.Contains ("ad networks loaded", Game.Open ("LoadingScene", "wait 1.4"));
		Assert.Equal (0, PlayerPrefs.GetInt ("AlterAd"));
		Assert.Equal ("LoadingScene", Application.loadedLevelName);
		Game.Do ("wait 0.2");
		Assert.Equal ("MainMenuScene", Application.loadedLevelName);
	}

	[Fact]
	public void SplashOpensTheMenuOnceTheBarIsFull () {
		Game.Open ("SplashScreen");
		LoadsOnceTheBarIsFull ("SplashScreen", "MainMenuScene");
	}

	[Fact]
	public void MainMenuAlternatesUnityAdsAndStartApp () {
		// With AlterAd at 0, the first opening shows the first ad service and stores 1. The second
		// opening shows the other service and stores 0.
		PlayerPrefs.SetInt ("AlterAd", 0);
		string first = Game.Open ("MainMenuScene");
		Assert.Contains ("Unity Ads: shows an ad", first);
		Assert.Contains ("sound: bgMusic", first);
		Assert.Equal (1, PlayerPrefs.GetInt ("AlterAd"));
		string second = Game.Open ("MainMenuScene");
		Assert.Contains ("StartApp: shows an interstitial", second);
		Assert.DoesNotContain ("Unity Ads", second);
		Assert.Equal (0, PlayerPrefs.GetInt ("AlterAd"));
	}

	[Fact]
	public void PlayShowsTheLoadingBarThenTheStageMenu () {
		string output = Game.Open ("MainMenuScene", "click PlayUpClickListener");
		Assert.Contains ("sound: buttonClick", output);
		Assert.Contains ("LoadingPanel: fill", output);
		LoadsOnceTheBarIsFull ("MainMenuScene", "LevelSelection");
	}

	[Fact]
	public void RateUsAndMoreAppsOpenTheStorePages () {
		string output = Game.Open ("MainMenuScene", "click RateUsUpClickListener", "click MoreAppsUpClickListener");
		Assert.Contains ("opens https://play.google.com/store/apps/details?id=com.example.shark.attack.simulator", output);
		Assert.Contains ("opens https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en", output);
		Assert.Contains ("sound: buttonClick", output);
	}

	[Fact]
	public void FirstRunOpensOneStageOnly () {
		PlayerPrefs.SetInt ("UnlockedLevels", 0);
		string output = Game.Open ("LevelSelection");
		Assert.Contains ("Chartboost: shows an interstitial", output);
		Assert.Contains ("sound: bgMusic", output);
		Assert.Equal (1, PlayerPrefs.GetInt ("UnlockedLevels"));
		Assert.Contains ("Level1: button enabled", output);
		Assert.Contains ("Level2: button disabled", output);
		// Lock1 is missing because the stage-one lock is no longer an active object, and Show
		// lists only active objects; Lock2 stays listed.
		Assert.DoesNotContain ("Lock1:", output);
		Assert.Contains ("Lock2:", output);
	}

	[Fact]
	public void AnOpenStageLoadsOnceTheBarIsFull () {
		PlayerPrefs.SetInt ("UnlockedLevels", 2);
		string output = Game.Open ("LevelSelection", "click LevelTwo");
		Assert.DoesNotContain ("Lock2:", output);
		Assert.Contains ("LoadingPanel: fill", output);
		Assert.Equal (2, PlayerPrefs.GetInt ("SelectedLevel"));
		// A chosen open stage is stored both in prefs and in StaticVariables.LevelCounter.
		Assert.Equal (2, StaticVariables.LevelCounter);
		LoadsOnceTheBarIsFull ("LevelSelection", "Levels");
	}

	[Fact]
	public void ALockedStageDoesNothingAndBackOpensTheMenu () {
		PlayerPrefs.SetInt ("UnlockedLevels", 2);
		PlayerPrefs.SetInt ("SelectedLevel", 1);
		Game.Open ("LevelSelection");
		// With two stages open, stage three prints nothing at all. Stage five plays the click
		// sound but shows no loading panel and leaves SelectedLevel at 1.
		Assert.DoesNotContain ("sound:", Game.Do ("click LevelThree"));
		string output = Game.Do ("click LevelFive");
		Assert.Contains ("sound: buttonClick", output);
		Assert.DoesNotContain ("LoadingPanel", output);
		Assert.Equal (1, PlayerPrefs.GetInt ("SelectedLevel"));
		Game.Do ("click backbtnfun");
		// Back loads the main menu within the same action.
		Assert.Equal ("MainMenuScene", Application.loadedLevelName);
	}
}

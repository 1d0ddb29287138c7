/*
 * Walks the menu scenes from the splash to car selection by clicks, key presses and touches, and
 * checks the scene reached, the textures shown, the PlayerPrefs written and static state such as
 * the race type. Several tests seed wins in PlayerPrefs before loading the screen that reads them,
 * to unlock maps or light mode buttons. Calling ToMainMenu a second time shows what a later start
 * keeps.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>The splash, main menu, options, help, about, loading, map and race type screens.</summary>
public class MenuTests : Play
{
	/// <summary>
	/// Each wait of 3 s lets the loading screen pass between the menu scenes.
	/// </summary>
	void ToRaceSelection()
	{
		ToMainMenu();
		Do("click PlayButton", "wait 3", "click Moscow", "wait 3");
		Assert.Equal("raceSelection", Scene);
	}

	[Fact]
	public void SplashDrawsTheLogoThenTheSplashScreenThenLoadsTheMainMenuFourSecondsLater()
	{
		// The logo is drawn full screen at 1 s and the splash screen at 3 s; the scene is still
		// Logo at 3.9 s and MainMenu at 4.1 s.
		Start();
		Do("wait 1");
		Assert.Contains("draw alverenLogo at (0, 0, 800, 480)", WhatShowPrints());
		Do("wait 2");
		string shown = WhatShowPrints();
		Assert.Contains("draw splashScreen at (0, 0, 800, 480)", shown);
		Assert.DoesNotContain("alverenLogo", shown);
		Do("wait 0.9");
		Assert.Equal("Logo", Scene);
		Do("wait 0.2");
		Assert.Equal("MainMenu", Scene);
	}

	[Fact]
	public void FirstStartSeedsCarPricesLocksAndTuningAndALaterStartKeepsWhatWasSaved()
	{
		// The first start seeds prices, locks and tuning values; for a key ending in L, 0 means
		// open and any other value locked, as the buy test in ProgressTests expects 0 after a
		// purchase.
		ToMainMenu();
		Do("wait 0.1");
		Assert.Equal(20000, PlayerPrefs.GetInt("Porsche"));
		Assert.Equal(125000, PlayerPrefs.GetInt("Benz"));
		Assert.Equal(0, PlayerPrefs.GetInt("FerrariL"));
		Assert.NotEqual(0, PlayerPrefs.GetInt("BMWL"));
		Assert.Equal(5000f, PlayerPrefs.GetFloat("BMWForceAdd"));
		Assert.Equal(10f, PlayerPrefs.GetFloat("AudiAcc"));
		// Values changed here must survive the second ToMainMenu, so seeding never overwrites
		// saved keys.
		PlayerPrefs.SetInt("PorscheL", 0);
		PlayerPrefs.SetFloat("BMWAcc", 7);

		ToMainMenu();
		Do("wait 0.1");
		Assert.Equal(0, PlayerPrefs.GetInt("PorscheL"));
		Assert.Equal(7f, PlayerPrefs.GetFloat("BMWAcc"));
	}

	[Fact]
	public void MainMenuButtonsOpenTheirScreensAndPlayGoesThroughLoadingToTheMap()
	{
		ToMainMenu();
		Do("click OptionButton");
		Assert.Equal("optionScene", Scene);
		// Escape returns from each of these screens to the main menu.
		Do("key Escape", "click HelpButton");
		Assert.Equal("HelpScene", Scene);
		Do("key Escape", "click aboutButton");
		Assert.Equal("AboutScene", Scene);
		Do("key Escape", "click PlayButton");
		// Play passes through the loading scene for 3 s before the map screen.
		Assert.Equal("loadingScene", Scene);
		Do("wait 3");
		Assert.Equal("MapSelection", Scene);
	}

	[Fact]
	public void NewGameAtTheCentreGoesToTheMapAndItsExitQuits()
	{
		ToMainMenu();
		Do("click newGameImg", "wait 3");
		Assert.Equal("MapSelection", Scene);
		// Escape goes back from the map screen to the main menu, whose centre exit ends the game.
		Do("key Escape", "click exitGameImg");
		Assert.True(game.Over);
	}

	[Fact]
	public void ExitButtonAndEscapeQuit()
	{
		ToMainMenu();
		Do("click ExitButton");
		Assert.True(game.Over);
		ToMainMenu();
		Do("key Escape");
		Assert.True(game.Over);
	}

	[Fact]
	public void APressShowsTheDownTextureAndAReleaseOffTheButtonDoesNothing()
	{
		ToMainMenu();
		// A press with the pointer on the button shows its down texture; releasing at (700, 20),
		// off the button, must neither load a scene nor leave the down texture.
		Input.pointer = game.Find("PlayButton").Value;
		Input.mouseButton = true;
		game.Frames(1);
		Assert.Equal("playDownTex", Texture("PlayButton"));
		Input.pointer = new Vector2(700, 20);
		Input.mouseButton = false;
		game.Frames(2);
		Assert.Equal("MainMenu", Scene);
		Assert.Equal("playUpTex", Texture("PlayButton"));
	}

	[Fact]
	public void OptionsSaveTheControlsAndToggleSoundAndMusic()
	{
		ToMainMenu();
		Do("click OptionButton");
		// Tilt steering shows as on first; the button option stores Controls = 1, and each click
		// toggles sound and music, so SOUND is false after one click and true after a second.
		Assert.Equal("tilton", Texture("tiltTexture"));
		Do("click buttonTexture");
		Assert.Equal(1, PlayerPrefs.GetInt("Controls"));
		Do("click soundTexture", "click musicTexture");
		Assert.Equal("soundOff", Texture("soundTexture"));
		Assert.False(OptionScreenScript.SOUND);
		Assert.Equal("MusicOff", Texture("musicTexture"));
		Do("click backButton");
		Assert.Equal("MainMenu", Scene);

		Do("click OptionButton");
		// Reopening options shows the saved choices rather than the defaults.
		Assert.Equal("buttonOn", Texture("buttonTexture"));
		Assert.Equal("tiltOff", Texture("tiltTexture"));
		Assert.Equal("soundOff", Texture("soundTexture"));
		Do("click tiltTexture", "click soundTexture");
		Assert.Equal(0, PlayerPrefs.GetInt("Controls"));
		Assert.True(OptionScreenScript.SOUND);
		Do("key Escape");
		Assert.Equal("MainMenu", Scene);
	}

	[Fact]
	public void HelpTextScrollsLeftAndWrapsRound()
	{
		ToMainMenu();
		Do("click HelpButton");
		float x = GameObject.Find("text").transform.position.x;
		Do("wait 1");
		// The help text moves left 0.08 per second, checked to two decimals; after 22 s more it
		// must lie between 2.2 and 2.3, where wrapping puts it.
		Assert.Equal(x - 0.08f, GameObject.Find("text").transform.position.x, 2);
		Do("wait 22");
		Assert.InRange(GameObject.Find("text").transform.position.x, 2.2f, 2.3f);
		Do("click backButton");
		Assert.Equal("MainMenu", Scene);
	}

	[Fact]
	public void AboutSizesItsTextByScreenWidthAndGoesBack()
	{
		ToMainMenu();
		Do("click aboutButton", "wait 0.1");
		// At 800 wide the about text uses size 30, and at 480 wide the touch test expects 15.
		Assert.Equal(30, GameObject.Find("aboutText").GetComponent<TextMesh>().fontSize);
		Do("click backButton");
		Assert.Equal("MainMenu", Scene);
		Do("click aboutButton", "key Escape");
		Assert.Equal("MainMenu", Scene);
	}

	[Fact]
	public void LoadingBarAdvancesInFiveStepsThenLoadsTheSceneAfterTheOneLeft()
	{
		ToMainMenu();
		Do("click PlayButton");
		List<float> steps = new List<float>();
		// Records each distinct x of the bar until the scene changes, so steps holds the bar's
		// positions in order.
		while (Scene == "loadingScene")
		{
			float x = GameObject.Find("bar").transform.position.x;
			if (steps.Count == 0 || steps[steps.Count - 1] != x) steps.Add(x);
			game.Frames(1);
		}
		// Five steps from -0.5 to 0.5 in quarters, then MapSelection loads.
		Assert.Equal(new[] { -0.5f, -0.25f, 0f, 0.25f, 0.5f }, steps);
		Assert.Equal("MapSelection", Scene);
	}

	[Fact]
	public void MapsUnlockFromSavedWinsAndALockedMapIgnoresClicks()
	{
		ToMainMenu();
		Do("click PlayButton", "wait 3");
		Assert.Equal("newYorkLocked", Texture("NewYork"));
		// Clicks on the locked NewYork and Paris maps must keep the map screen.
		Do("click NewYork", "click Paris");
		Assert.Equal("MapSelection", Scene);

		// Ten won races unlock NewYork and London but not Paris.
		for (int race = 1; race <= 10; race++) PlayerPrefs.SetInt("Race" + race + "Won", 5);
		Do("key Escape", "click PlayButton", "wait 3");
		Assert.Equal("newyorkUnlocked", Texture("NewYork"));
		Assert.Equal("londonUnlocked", Texture("London"));
		Assert.Equal("parisLocked", Texture("Paris"));
		Do("click London");
		Assert.Equal("loadingScene", Scene);
		Assert.Equal("LondonTrack", MapSelectionScript.SelectedMap);
		Do("wait 3");
		Assert.Equal("raceSelection", Scene);
		// The first back leaves race selection for the map screen, and the second leaves that for
		// the main menu.
		Do("click backButton", "click backButton");
		Assert.Equal("MainMenu", Scene);
	}

	[Fact]
	public void EachRaceModeSetsTheRaceTypeAndGoesThroughLoadingToCarSelection()
	{
		// The two arrays pair by index: button i must set race type i, so qucikraceGui sets Drag.
		string[] buttons = { "normalGui", "timetrailGui", "survivorGui", "eliminationGui", "qucikraceGui" };
		string[] types = { "Normal", "TimeTrail", "Survival", "Elimination", "Drag" };
		ToRaceSelection();
		for (int i = 0; i < buttons.Length; i++)
		{
			Do("click " + buttons[i]);
			Assert.Equal(types[i], RaceTypeSelection.raceType);
			Assert.Equal("loadingScene", Scene);
			Do("wait 3");
			Assert.Equal("carSelection", Scene);
			// Each loop loads raceSelection directly and runs one frame so the next button can be
			// clicked.
			Application.LoadLevel("raceSelection");
			game.Frames(1);
		}
	}

	[Fact]
	public void AModeWonBeforeShowsItsOnTextureForTheChosenMap()
	{
		PlayerPrefs.path = prefs;
		// Race2Won lights the time-trail button on Moscow's screen while survival and normal stay
		// off.
		PlayerPrefs.SetInt("Race2Won", 5);
		PlayerPrefs.SetInt("Race9Won", 5);
		ToRaceSelection();
		Assert.Equal("timeOn", Texture("timetrailGui"));
		Assert.Equal("survivalOff", Texture("survivorGui"));
		Assert.Equal("normalOff", Texture("normalGui"));
		Do("key Escape");
		Assert.Equal("MapSelection", Scene);
	}

	[Fact]
	public void ArrowKeysMoveTheModeCarousel()
	{
		ToRaceSelection();
		float front = GameObject.Find("normalGUI").transform.position.x;
		// Holding LeftArrow for 0.5 s moves normalGUI left and brings dragGUI to x = 0.1, while
		// the five modes show five different textures.
		Do("hold LeftArrow 0.5");
		Assert.True(GameObject.Find("normalGUI").transform.position.x < front);
		Assert.Equal(0.1f, GameObject.Find("dragGUI").transform.position.x, 3);
		string[] modes = { "survivalGUI", "dragGUI", "normalGUI", "timeTrailGUI", "eliminationGUI" };
		Assert.Equal(5, modes.Select(Texture).Distinct().Count());

		Transform normal = GameObject.Find("normalGUI").transform;
		float left = normal.position.x;
		Do("key RightArrow", "wait 0.5");
		// A single RightArrow press moves normalGUI by 0.5/60, about 0.0083, over the next half
		// second, checked to four decimals.
		Assert.Equal(left + 0.5f / 60, normal.position.x, 4);
		Do("hold RightArrow 1");
		// Holding RightArrow for a second brings normalGUI to timeTrailGUI's position.
		Assert.Equal(GameObject.Find("timeTrailGUI").transform.position.x, normal.position.x);
	}

	[Fact]
	public void TheMenusWorkByTouchOnASmallScreen()
	{
		// The same menus at 480×320 on Android, driven only by touches.
		ToMainMenu(RuntimePlatform.Android, 480, 320);
		Do("touch OptionButton", "touch buttonTexture");
		Assert.Equal(1, PlayerPrefs.GetInt("Controls"));
		Do("touch backButton", "touch aboutButton", "wait 0.1");
		Assert.Equal(15, GameObject.Find("aboutText").GetComponent<TextMesh>().fontSize);
		Do("touch backButton", "touch HelpButton", "touch backButton");
		Assert.Equal("MainMenu", Scene);
		Do("touch PlayButton", "wait 3", "touch NewYork");
		Assert.Equal("MapSelection", Scene);
		Do("touch Moscow", "wait 3", "touch survivorGui");
		Assert.Equal("Survival", RaceTypeSelection.raceType);
		Do("wait 3");
		Assert.Equal("carSelection", Scene);
	}
}

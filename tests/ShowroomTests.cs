/*
 * Tests of the car-selection scene, each run after ToShowroom has driven the menus there from a
 * fresh main menu. Shown, Body and Flag read back the scene state, and the tests assert on it: the
 * clone on the base, the body texture and the icon animator flags. Money and locks are read from
 * PlayerPrefs, where a car's "L" key of 0 means it is bought. Tests that seed PlayerPrefs point
 * its path at prefs before loading any scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The carSelection scene: browsing, colours, money and buying, play and back.</summary>
public class ShowroomTests : Play
{
	/// <summary>
	/// Reaches the scene through the Play button, the Moscow track and normalGui, waiting 3 seconds
	/// after each. Android sends touches instead of clicks so that the touch input path is
	/// exercised.
	/// </summary>
	void ToShowroom(RuntimePlatform platform = RuntimePlatform.WindowsPlayer, int width = 800, int height = 480)
	{
		ToMainMenu(platform, width, height);
		string press = platform == RuntimePlatform.Android ? "touch " : "click ";
		Do(press + "PlayButton", "wait 3", press + "Moscow", "wait 3", press + "normalGui", "wait 3");
		Assert.Equal("carSelection", Scene);
	}

	/// <summary>
	/// Instantiated cars are named with "(Clone)", so this lists exactly the cars placed on the
	/// base.
	/// </summary>
	static string[] Shown() { return EngineLoop.objects.Where(o => o.name.EndsWith("(Clone)")).Select(o => o.name).ToArray(); }

	/// <summary>
	/// Reads the shared material, so this is the texture the colour scripts assigned to that body
	/// part.
	/// </summary>
	static string Body(string name) { return GameObject.Find(name).renderer.sharedMaterial.mainTexture.name; }

	/// <summary>
	/// Each car icon's Animator holds a bool per car, and these tests use it as the selected flag.
	/// </summary>
	static bool Flag(string icon, string name) { return GameObject.Find(icon).GetComponent<Animator>().bools[name]; }

	[Fact]
	public void ArrowsBrowseTheFiveCarsWrappingRoundWithOneCarOnTheBase()
	{
		// The Ferrari is the car shown on entry.
		ToShowroom();
		Assert.Equal(new[] { "Ferrari(Clone)" }, Shown());
		Do("click rightArrowButtonoff");
		Assert.Equal(new[] { "Porsche(Clone)" }, Shown());
		Assert.Equal("200-210kmph", Text("speedText"));
		Assert.True(Flag("car 02", "car2"));
		Assert.False(Flag("car 01", "car1"));
		// Going left from Ferrari wraps past the first car to the Benz, so a click and a key press
		// move the same way.
		Do("click leftArrowButtonoff", "key LeftArrow");
		Assert.Equal(new[] { "Benz(Clone)" }, Shown());
		Assert.Equal("300-320kmph", Text("speedText"));
		Assert.Equal("80%", Text("AccelerationText"));
		Assert.True(Flag("car 05", "car5"));
		// Right from the Benz wraps back to the Ferrari, closing the loop of five.
		Do("key RightArrow");
		Assert.Equal(new[] { "Ferrari(Clone)" }, Shown());
	}

	[Fact]
	public void ColourKeysAndButtonsPaintTheBodyAndChangingCarResetsTheColour()
	{
		ToShowroom();
		Assert.Equal("ferrariTextures0", Body("Ferrari_body001"));
		Assert.Equal("ferrariColorDownTex1", Texture("1Color"));
		// Two presses move the colour from 0 to 2; the buttons count from 1, so "3Color" shows its
		// pressed texture.
		Do("key UpArrow", "key UpArrow");
		Assert.Equal("ferrariTextures2", Body("Ferrari_body001"));
		Assert.Equal("ferrariColorDownTex3", Texture("3Color"));
		Assert.Equal("ferrariColorTex1", Texture("1Color"));
		// Three presses down from 2 go 1, 0 and then wrap to 3.
		Do("key DownArrow", "key DownArrow", "key DownArrow");
		Assert.Equal("ferrariTextures3", Body("Ferrari_body001"));
		Do("click 2Color");
		Assert.Equal("ferrariTextures1", Body("Ferrari_body001"));
		Assert.Equal("ferrariColorDownTex2", Texture("2Color"));

		// Changing the car resets the colour pointer to 0 and repaints the new car's buttons.
		Do("click rightArrowButtonoff");
		Assert.Equal(0, carColorChanging.colorPointer);
		Assert.Equal("porscheTextures0", Body("Porsche_body001"));
		Assert.Equal("porscheColorDownTex1", Texture("1Color"));
	}

	[Fact]
	public void BuyingWithEnoughMoneyTakesThePriceAndUnlocksTheCar()
	{
		PlayerPrefs.path = prefs;
		PlayerPrefs.SetInt("PlayerMoney", 90000);
		ToShowroom();
		Assert.Equal("90000", Text("MoneyNoText"));
		// The starting Ferrari shows no price.
		Assert.Equal("", Text("CarPriceno"));
		Do("key LeftArrow", "key LeftArrow");
		Assert.Equal("$80000", Text("CarPriceno"));
		Assert.Null(GameObject.Find("play-off"));
		// 90000 minus the 80000 price leaves 10000, which is saved, shown and followed by the play
		// button replacing buy.
		Do("click buyButton", "wait 0.1");
		Assert.Equal(10000, PlayerPrefs.GetInt("PlayerMoney"));
		Assert.Equal(0, PlayerPrefs.GetInt("BMWL"));
		Assert.Equal("10000", Text("MoneyNoText"));
		Assert.NotNull(GameObject.Find("play-off"));
		Assert.Null(GameObject.Find("buyButton"));
		Assert.Equal("carSelection", Scene);
	}

	[Fact]
	public void TooLittleMoneyShowsTheBoardWhichCloseOrAClickOffItHides()
	{
		ToShowroom();
		// Money defaults to 0 here, so buying the Porsche fails and it stays locked.
		Do("key RightArrow", "click buyButton");
		Assert.Equal(0, PlayerPrefs.GetInt("PlayerMoney"));
		Assert.NotEqual(0, PlayerPrefs.GetInt("PorscheL"));
		Assert.True(GameObject.Find("bord").guiTexture.enabled);
		Do("click close off");
		Assert.False(PlayButtonFuntionality.DISPLAYBOARD);
		Assert.False(GameObject.Find("bord").guiTexture.enabled);
		Assert.NotNull(GameObject.Find("buyButton"));

		Do("click buyButton");
		Assert.True(PlayButtonFuntionality.DISPLAYBOARD);
		// A click on the board itself keeps it open; only a click elsewhere on the 800x480 screen
		// closes it.
		Do("click bord");
		Assert.True(PlayButtonFuntionality.DISPLAYBOARD);
		Do("click 400 460");
		Assert.False(PlayButtonFuntionality.DISPLAYBOARD);
	}

	[Fact]
	public void PlayOnAnUnlockedCarLoadsTheChosenTrackRememberingCarAndColour()
	{
		PlayerPrefs.path = prefs;
		PlayerPrefs.SetInt("PorscheL", 0);
		// Porsche is unlocked beforehand so that play is offered for it.
		PlayerPrefs.SetInt("ExecuteOnlyOnce", 1);
		ToShowroom();
		Do("key RightArrow", "key UpArrow", "click play-off");
		Assert.Equal("loadingScene", Scene);
		Do("wait 3");
		Assert.Equal("MoscowTrack", Scene);
		// carNo and colorPointer keep their values across the scene load: Porsche is car 1 and one
		// Up gives colour 1.
		Assert.Equal(1, CarSelectionScript.carNo);
		Assert.Equal(1, carColorChanging.colorPointer);
	}

	[Fact]
	public void BackAndEscapeReturnToRaceSelection()
	{
		ToShowroom();
		Do("click back-off", "wait 0.1");
		Assert.Equal("raceSelection", Scene);
		// Re-entering the showroom checks that Escape goes back the same way as the back button.
		Do("click normalGui", "wait 3", "key Escape");
		Assert.Equal("raceSelection", Scene);
	}

	[Fact]
	public void TextsAndIconsTakeTheirSizesByScreenSize()
	{
		ToShowroom();
		Assert.Equal(30, GameObject.Find("MoneyNoText").guiText.fontSize);
		Assert.Equal(20, GameObject.Find("speedText").guiText.fontSize);
		// These sizes are the ones used at the default 800x480.
		Assert.Equal(new Rect(-25, -13, 50, 50), GameObject.Find("dollar").guiTexture.pixelInset);
		Assert.Equal(new Rect(-128, 0, 128, 128), GameObject.Find("showroomIcon").guiTexture.pixelInset);
	}

	[Fact]
	public void TheShowroomWorksByTouchOnASmallScreenAndASwipeSetsTheFlags()
	{
		PlayerPrefs.path = prefs;
		PlayerPrefs.SetInt("PlayerMoney", 25000);
		ToShowroom(RuntimePlatform.Android, 480, 320);
		Assert.Equal(20, GameObject.Find("MoneyNoText").guiText.fontSize);
		Assert.Equal(new Rect(-15, -15, 30, 30), GameObject.Find("dollar").guiTexture.pixelInset);
		Do("touch rightArrowButtonoff", "touch 3Color");
		Assert.Equal(new[] { "Porsche(Clone)" }, Shown());
		Assert.Equal("porscheTextures2", Body("Porsche_body001"));
		Do("touch buyButton");
		Assert.Equal(5000, PlayerPrefs.GetInt("PlayerMoney"));

		// touchesNext is fed over two frames. The touch moves from x 300 to 200 and from y 150 to
		// 180, so it counts as a swipe both left and up.
		Input.touchesNext.Add(new Touch { position = new Vector2(300, 150), phase = TouchPhase.Began });
		game.Frames(1);
		Input.touchesNext[0] = new Touch { position = new Vector2(200, 180), phase = TouchPhase.Ended };
		game.Frames(1);
		Assert.True(SwipingScript.swipeLeft);
		Assert.True(SwipingScript.swipeUp);
		Input.touchesNext.Clear();

		Do("touch back-off", "wait 0.1");
		Assert.Equal("raceSelection", Scene);
	}
}

/*
 * Finishes Moscow drag races and checks what the result saves. A top-three place writes 5 to
 * Race5Won and pays 5000, 3000 or 2000, and fourth or worse writes and pays nothing. Enough wins
 * unlock the next maps, and the money survives a new start and can buy a car.
 */
using UnityEngine;
using Xunit;

/// <summary>What a race's result leaves behind: won races, unlocks, money and the reward screen's buttons.</summary>
public class ProgressTests : Race
{
	/// <summary>
	/// topSpeed caps the player's speed, so a low value loses; returns the final place once the
	/// reward scene shows.
	/// </summary>
	int DragRace(float topSpeed = 1000)
	{
		Do("wait 8.1");
		Drive(400, topSpeed);
		Do("wait 2.1");
		Assert.Equal("rewardScene", Scene);
		return RewardingPlayerWithMoneyScript.playerRankAtEnd;
	}

	[Fact]
	public void ATopThreeFinishMarksTheRaceWonAndAFourthOrWorseMarksNothingAndPaysNothing()
	{
		ToRace("Moscow", "qucikraceGui");
		// A top speed of 12 is low enough to finish fourth or worse.
		Assert.True(DragRace(12) >= 4);
		Assert.Equal("$0", Text("moneyWonText"));
		Assert.Equal(0, PlayerPrefs.GetInt("Race5Won"));
		Assert.Equal(0, PlayerPrefs.GetInt("PlayerMoney"));

		Do("click restartButton");
		Assert.Equal("MoscowTrack", Scene);
		int place = DragRace();
		Assert.InRange(place, 1, 3);
		Assert.Equal(5, PlayerPrefs.GetInt("Race5Won"));
		// The prize table is indexed by place; index 0 is never used.
		Assert.Equal(new[] { 0, 5000, 3000, 2000 }[place], PlayerPrefs.GetInt("PlayerMoney"));
		Do("click menuButton");
		Assert.Equal("MainMenu", Scene);
		Do("click PlayButton", "wait 3", "click Moscow", "wait 3");
		Assert.Equal("quickRaceOn", Texture("qucikraceGui"));
		Assert.Equal("normalOff", Texture("normalGui"));
	}

	[Fact]
	public void WinningTheFiveMoscowRacesUnlocksNewYorkAndTheUnlocksAndMoneySurviveARestart()
	{
		PlayerPrefs.path = prefs;
		// Races 1 to 4 plus this drag win make the five Moscow wins that unlock NewYork, while
		// London stays locked.
		for (int race = 1; race <= 4; race++) PlayerPrefs.SetInt("Race" + race + "Won", 5);
		ToRace("Moscow", "qucikraceGui");
		Assert.InRange(DragRace(), 1, 3);
		int money = PlayerPrefs.GetInt("PlayerMoney");
		Assert.True(money > 0);
		Do("click exitButton");
		Assert.True(game.Over);

		ToMainMenu();
		Do("click PlayButton", "wait 3");
		Assert.Equal("newyorkUnlocked", Texture("NewYork"));
		Assert.Equal("londonLocked", Texture("London"));
		Assert.Equal(money, PlayerPrefs.GetInt("PlayerMoney"));
		for (int race = 6; race <= 15; race++) PlayerPrefs.SetInt("Race" + race + "Won", 5);
		Do("key Escape", "click PlayButton", "wait 3");
		Assert.Equal("londonUnlocked", Texture("London"));
		Assert.Equal("parisUnlocked", Texture("Paris"));
	}

	[Fact]
	public void MoneyWonBuysALockedCar()
	{
		PlayerPrefs.path = prefs;
		// 19000 plus a prize of at least 2000 reaches the 20000 price.
		PlayerPrefs.SetInt("PlayerMoney", 19000);
		ToRace("Moscow", "qucikraceGui");
		Assert.InRange(DragRace(), 1, 3);
		int money = PlayerPrefs.GetInt("PlayerMoney");
		Assert.True(money >= 20000);
		Do("click menuButton", "click PlayButton", "wait 3", "click Moscow", "wait 3", "click normalGui", "wait 3");
		// The right arrow selects the next car; buying it clears its lock and takes 20000 off the
		// money.
		Do("click rightArrowButtonoff", "click buyButton", "wait 0.1");
		Assert.Equal(0, PlayerPrefs.GetInt("PorscheL"));
		Assert.Equal(money - 20000, PlayerPrefs.GetInt("PlayerMoney"));
		Do("click play-off", "wait 3");
		Assert.Equal("Porsche(Clone)", Car.name);
	}
}

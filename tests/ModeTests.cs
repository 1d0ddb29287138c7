/*
 * Starts each non-Normal race mode from its race-type button and checks what it sets up:
 * opponents, lap count, ranking panel and timers. It also checks how each mode ends, by driving
 * with Drive and reading static results such as playerRankAtEnd. A last test follows the full menu
 * path to confirm that a Normal race takes its own branch.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The race modes other than Normal, and the Normal mode's own branch.</summary>
public class ModeTests : Race
{
	static GameObject[] Opponents { get { return GameObject.FindGameObjectsWithTag("AICar"); } }

	/// <summary>
	/// Drive(400) is long enough to complete the race, and the reward scene is expected 2.1 s
	/// later.
	/// </summary>
	void Finish()
	{
		Drive(400);
		Assert.True(AfterRAceRankingsScript.playerCompletedRace);
		Do("wait 2.1");
		Assert.Equal("rewardScene", Scene);
	}

	[Fact]
	public void TimeTrailHasNoOpponentsShowsTheTimeToBeatAndPlacesByFiveSecondBands()
	{
		ToRace("Moscow", "timetrailGui");
		Do("wait 1");
		Assert.Empty(Opponents);
		// The time to beat shows during the countdown and is cleared once the race starts.
		Assert.Equal("Time to beat:3.15.0", Text("timeTrailText"));
		Assert.Null(GameObject.Find("rankingBackground"));
		Do("wait 7.1");
		Assert.Equal("", Text("timeTrailText"));
		Assert.Equal("0/3", Text("lapText"));
		Drive(400);
		float time = Car.GetComponent<CarCheckPointScript>().raceEndTime;
		// 3.15.0 is 195 s, so a finish under 195 takes first place.
		Assert.True(time < 195);
		game.Frames(1);
		Assert.Equal(1, RewardingPlayerWithMoneyScript.playerRankAtEnd);
		Assert.Equal("", Text("playerRanking"));
		// With the target 7 s below the player's time the place is 3, and with it 20 s below, 5,
		// the last place.
		AISpeedSetter.TOTALTIME = time - 7;
		game.Frames(1);
		Assert.Equal(3, RewardingPlayerWithMoneyScript.playerRankAtEnd);
		AISpeedSetter.TOTALTIME = time - 20;
		game.Frames(1);
		Assert.Equal(5, RewardingPlayerWithMoneyScript.playerRankAtEnd);
		Do("wait 2.1");
		Assert.Equal("5", Text("rankText"));
	}

	[Fact]
	public void EliminationRunsALapAnOpponentAndTakesOutTheLastCarAtEachLapFromTheSecond()
	{
		ToRace("Moscow", "eliminationGui");
		Do("wait 8.1");
		Assert.Equal("0/4", Text("lapText"));
		// The field is taken before the elimination, because the eliminated car loses its AICar
		// tag and no longer turns up in Opponents.
		GameObject[] field = Opponents;
		while (CarCheckPointScript.currentLap < 2) Drive(0.1f);
		game.Frames(1);
		Assert.Equal(3, Opponents.Length);
		// Single requires exactly one eliminated car, moved beyond x = 9000 with its AI and
		// collider off.
		GameObject gone = field.Single(o => o.tag == "Untagged");
		Assert.True(gone.transform.position.x > 9000);
		Assert.False(gone.GetComponent<AIMovementScript>().enabled);
		Assert.False(gone.GetComponent<BoxCollider>().enabled);
		Assert.EndsWith("/4", Text("playerRanking"));
		Finish();
		Assert.Empty(Opponents);
		// Elimination runs four laps.
		Assert.Equal("4", Text("lapsText"));
	}

	[Fact]
	public void EliminationEndsTheRaceWhenThePlayerIsLast()
	{
		ToRace("Moscow", "eliminationGui");
		Do("wait 8.1");
		// Capped at speed 10 the player is last when lap 2 begins and is eliminated then, with
		// place 5 and no money.
		Drive(400, topSpeed: 10);
		Assert.True(EliminationRaceManager.PlayerEliminated);
		Assert.Equal(2, CarCheckPointScript.currentLap);
		game.Frames(1);
		Assert.Equal("You are Eliminated", Text("raceOverMessageText"));
		Do("wait 2.1");
		Assert.Equal("rewardScene", Scene);
		Assert.Equal("5", Text("rankText"));
		Assert.Equal("$0", Text("moneyWonText"));
	}

	[Fact]
	public void SurvivalCountsDownEachCheckpointResetsItAndThePlaceComesFromCheckpointsReached()
	{
		ToRace("Moscow", "survivorGui");
		Do("wait 8.1");
		Assert.Empty(Opponents);
		Assert.Null(GameObject.Find("rankingBackground"));
		Assert.Null(GameObject.Find("checkpoint0"));
		Do("wait 0.1");
		// The survival timer shows 10, and 1.3 s of braking takes it to 9.
		Assert.Equal("10", Text("playerTimeText"));
		Do("hold Space 1.3");
		Assert.Equal("9", Text("playerTimeText"));
		while (SurvivalCheckpointScript.CheckPointcounter < 9)
		{
			int reached = SurvivalCheckpointScript.CheckPointcounter;
			Drive(0.05f);
			// Each new checkpoint must reset the counter to 10.
			if (SurvivalCheckpointScript.CheckPointcounter > reached) Assert.Equal(10, SurvivalRaceScript.counter);
		}
		// Braking for 14 s lets the counter reach 0, which ends the race; reaching 9 checkpoints
		// gives place 4.
		Do("hold Space 14");
		Assert.True(AfterRAceRankingsScript.playerCompletedRace);
		Assert.Equal(0, SurvivalRaceScript.counter);
		Assert.Equal(4, RewardingPlayerWithMoneyScript.playerRankAtEnd);
		Do("wait 2.1");
		Assert.Equal("rewardScene", Scene);
		Assert.Equal("4", Text("rankText"));
	}

	[Fact]
	public void DragStartsTheOpponentsAtTheirStartPointsForOneLap()
	{
		ToRace("Moscow", "qucikraceGui");
		Do("wait 1");
		Assert.Equal(4, Opponents.Length);
		for (int i = 0; i < 4; i++)
			Assert.Equal(GameObject.Find("AIStartPoint" + (i + 1)).transform.position, Opponents[i].transform.position);
		Assert.NotNull(GameObject.Find("rankingBackground"));
		Do("wait 7.1");
		Assert.Equal("0/1", Text("lapText"));
		Finish();
		Assert.Equal("1", Text("lapsText"));
	}

	[Fact]
	public void ANormalRaceTakesTheNormalBranchWithThreeLaps()
	{
		ToMainMenu();
		// The counter is zeroed first, so the 10 read after loading shows that the Normal branch
		// set it.
		SurvivalRaceScript.counter = 0;
		Do("click PlayButton", "wait 3", "click Moscow", "wait 3", "click normalGui", "wait 3", "click play-off");
		while (Scene != "MoscowTrack") game.Frames(1);
		Assert.Equal(10, SurvivalRaceScript.counter);
		Assert.Equal(3, StartingDifferentRace.noOfLaps);
		Assert.NotNull(GameObject.Find("rankingBackground"));
	}
}

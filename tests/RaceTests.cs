/*
 * Runs Normal races and checks the countdown, the player car's handling, nitrous, the probes that
 * push it off walls and cars, the opponents' routes and brake zones, checkpoint and lap counting,
 * and the finish with its reward. Positions are set directly to stage collisions and checkpoint
 * jumps. Drive moves the car on, and game.Frames steps a set number of frames.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>A Normal race: the start, driving, opponents, checkpoints and laps, the finish and the camera.</summary>
public class RaceTests : Race
{
	// The lower straight of the Moscow track runs along z = 205 toward +x; its outer wall's face is at z = 190.
	const float StraightZ = 205, OuterWall = 190;

	static GameObject[] Opponents { get { return GameObject.FindGameObjectsWithTag("AICar"); } }

	/// <summary>
	/// Starts a Normal race and waits until raceStart is true.
	/// </summary>
	void ToGo(string map = "Moscow")
	{
		ToRace(map, "normalGui");
		Do("wait 8.1");
		Assert.True(RaceStartScript.raceStart);
	}

	[Fact]
	public void TheLoadingImageAndTheCountdownHoldTheCarsThenTheChosenCarStartsInItsColour()
	{
		ToMainMenu();
		Do("click PlayButton", "wait 3", "click Moscow", "wait 3");
		// The lock of the car to the right is cleared so it can be picked before play.
		PlayerPrefs.SetInt("PorscheL", 0);
		Do("click normalGui", "wait 3", "click rightArrowButtonoff", "key UpArrow", "click play-off", "wait 3", "wait 1");
		Assert.Contains(GUI.lastFrame, d => d.texture.name == "bgImage");
		Assert.Equal("Porsche(Clone)", Car.name);
		Assert.Equal("Porsche color1", Car.renderer.material.mainTexture.name);
		Assert.Equal(4, Opponents.Length);
		Assert.All(Opponents, o => Assert.EndsWith("color2", o.renderer.material.mainTexture.name));
		Vector3[] start = Opponents.Select(o => o.transform.position).Concat(new[] { Car.transform.position }).ToArray();

		// The countdown shows 3, 2 and 1 two seconds apart, and no car moves before GO.
		Do("wait 1.1");
		Assert.Equal("tex3", Texture("startNo"));
		Do("wait 2");
		Assert.Equal("tex2", Texture("startNo"));
		Do("wait 2");
		Assert.Equal("tex1", Texture("startNo"));
		Assert.Equal(start, Opponents.Select(o => o.transform.position).Concat(new[] { Car.transform.position }).ToArray());
		Do("wait 2");
		Assert.Equal("texGO", Texture("startNo"));
		Do("wait 1");
		// A second after GO the player has moved over 2 in x, and no opponent has fallen more than
		// 15 behind the first one's start.
		Assert.True(Car.transform.position.x > start[4].x + 2);
		Assert.All(Opponents, o => Assert.True(o.transform.position.x > start[0].x - 15));
	}

	[Fact]
	public void TheCarAcceleratesBrakesSteersAndShowsItsSpeed()
	{
		ToGo();
		Do("wait 2");
		float speed = Car.rigidbody.velocity.magnitude;
		Assert.True(speed > 15);
		// The speed shown is the integer part of three times the speed, so 20.5 shows "61".
		Assert.Equal(((int)(3 * speed)).ToString(), Text("velocityText"));
		Do("hold LeftArrow 0.5");
		Assert.InRange(Car.transform.eulerAngles.y, 45, 70);
		Do("hold RightArrow 0.5");
		Assert.InRange(Car.transform.eulerAngles.y, 80, 100);

		speed = Car.rigidbody.velocity.magnitude;
		Input.keys.Add(KeyCode.Space);
		game.Frames(10);
		// Ten frames of Space turn on the skid trail, and a second more takes over 10 off the
		// speed.
		Assert.True(Car.GetComponent<CarMovement>().leftWheel.enabled);
		Do("hold Space 1");
		Assert.True(Car.rigidbody.velocity.magnitude < speed - 10);
		Car.transform.position += new Vector3(0, 1, 0);
		game.Frames(10);
		// A car lifted by 1 is back at y = 0, to two decimals, within ten frames.
		Assert.Equal(0, Car.transform.position.y, 2);
	}

	[Fact]
	public void NitrousPickupsFillTheGaugeByAFifthAndHideWhileSFiresNitrousFromTheGauge()
	{
		ToGo();
		CarMovement car = Car.GetComponent<CarMovement>();
		Do("key S");
		// With an empty gauge, S does not fire nitrous.
		Assert.False(car.nitrousApplied);
		GameObject pickup = GameObject.Find("nitrous");
		Do("wait 5");
		// One pickup fills a fifth of the gauge: 122 / 5 = 24.4, and the orange bar's height
		// matches it.
		Assert.Equal(122f / 5, car.nitrousHeight, 1);
		Assert.Equal(car.nitrousHeight, GameObject.Find("orangeColor").guiTexture.pixelInset.height, 1);
		Assert.False(pickup.GetComponentInChildren<Renderer>().enabled);
		Assert.False(pickup.GetComponent<Collider>().enabled);

		float speed = Car.rigidbody.velocity.magnitude;
		Do("key S");
		Assert.True(car.nitrousApplied);
		Assert.True(Car.rigidbody.velocity.magnitude > speed + 3);
		Do("wait 1");
		Assert.False(car.nitrousApplied);
		// After firing for 1 s the gauge is empty, and 4 s later the pickup shows again.
		Assert.Equal(0, car.nitrousHeight);
		Do("wait 4");
		Assert.True(pickup.GetComponentInChildren<Renderer>().enabled);
	}

	[Fact]
	public void TheProbesPushTheCarOffWallsAndOpponents()
	{
		ToGo();
		// Placed 1 inside the outer wall and moving +x at 15, the car must be pushed toward +z and
		// turned below heading 89 within three frames.
		Car.transform.position = new Vector3(4300, 0, OuterWall + 1);
		Car.rigidbody.velocity = new Vector3(15, 0, 0);
		game.Frames(3);
		Assert.True(Car.rigidbody.velocity.z > 1);
		Assert.True(Car.transform.eulerAngles.y < 89);

		GameObject rival = Opponents[0];
		rival.GetComponent<AIMovementScript>().enabled = false;
		Car.transform.rotation = Quaternion.Euler(0, 90, 0);
		Car.transform.position = new Vector3(4400, 0, StraightZ);
		Car.rigidbody.velocity = new Vector3(25, 0, 0);
		// With a stopped rival 2 to its +z side, the car must be pushed toward -z in one frame.
		rival.transform.position = new Vector3(4400, 0, StraightZ + 2);
		rival.transform.rotation = Quaternion.Euler(0, 90, 0);
		game.Frames(1);
		Assert.True(Car.rigidbody.velocity.z < -1);
	}

	[Fact]
	public void OpponentsDriveRoundTheirTwoRoutesAtTheTrackSpeedAndBrakeZonesPushThemBack()
	{
		ToGo();
		GameObject[] ai = Opponents;
		// The four opponents alternate between the two waypoint routes, and the first and third
		// get speedForce 13.5 and 12.
		Assert.Equal(new[] { "Waypoints2", "Waypoints", "Waypoints2", "Waypoints" },
			ai.Select(o => o.GetComponent<AIMovementScript>().wayPointContainer.name));
		Do("wait 0.1");
		Assert.Equal(13.5f, ai[0].GetComponent<AIMovementScript>().speedForce);
		Assert.Equal(12f, ai[2].GetComponent<AIMovementScript>().speedForce);
		Do("wait 30");
		// After 30 s every opponent has passed at least six checkpoints, runs faster than 20, and
		// started its timing over 20 s ago.
		Assert.All(ai, o => Assert.True(o.GetComponent<AICarCheckpointScript>().checkpointCounter >= 6));
		Assert.All(ai, o => Assert.True(o.GetComponent<AIMovementScript>().speed > 20));
		Assert.All(ai, o => Assert.True(o.GetComponent<AICarCheckpointScript>().raceStartTime < Time.time - 20));

		GameObject zone = GameObject.FindGameObjectsWithTag("Brake")[0];
		GameObject rival = ai[1];
		rival.GetComponent<AIMovementScript>().enabled = false;
		rival.transform.rotation = zone.transform.rotation;
		// An opponent 3 short of a brake zone at 40 must drop below 36 within eight frames and
		// show its skid trail.
		rival.transform.position = zone.transform.position - new Vector3(3, 0, 0);
		rival.rigidbody.velocity = new Vector3(40, 0, 0);
		game.Frames(8);
		Assert.True(rival.rigidbody.velocity.magnitude < 36);
		Assert.True(rival.GetComponent<AddingBrakeToAiCars>().leftWheelTrail.enabled);
	}

	[Fact]
	public void CheckpointsCountOnlyInOrderAndTheLapTimeAndPlaceShow()
	{
		ToGo();
		CarCheckPointScript laps = Car.GetComponent<CarCheckPointScript>();
		Assert.Equal("0/3", Text("lapText"));
		Do("wait 2");
		Assert.Equal(1, CarCheckPointScript.currentLap);
		Assert.Equal(1, laps.checkpointCounter);
		Assert.Equal("1/3", Text("lapText"));

		// Jumping to checkpoint 5 is ignored, but checkpoint 1 counts as the second.
		Car.transform.position = laps.checkPointArray[5].position;
		game.Frames(2);
		Assert.Equal(1, laps.checkpointCounter);
		Car.transform.position = laps.checkPointArray[1].position;
		game.Frames(2);
		Assert.Equal(2, laps.checkpointCounter);
		Assert.Equal(2, CarCheckPointScript.currentCheckpoint);
		Do("wait 1.5");
		Assert.Equal("0.1.", Text("playerTimeText").Substring(0, 4));
		Assert.Equal("1/5", Text("playerRanking"));
	}

	[Theory]
	[InlineData("Moscow")]
	[InlineData("NewYork")]
	[InlineData("London")]
	[InlineData("Paris")]
	public void ARaceRunsToTheRewardScreenWhichPaysByPlace(string map)
	{
		PlayerPrefs.path = prefs;
		for (int race = 1; race <= 15; race++) PlayerPrefs.SetInt("Race" + race + "Won", 5);
		PlayerPrefs.SetInt("PlayerMoney", 1000);
		ToGo(map);
		// After 10 s of driving the camera stays within 10 of the car and has moved over 100 from
		// where it started.
		Vector3 camera = GameObject.Find("Main Camera").transform.position;
		Drive(10);
		Assert.True(Vector3.Distance(GameObject.Find("Main Camera").transform.position, Car.transform.position) < 10);
		Assert.True(Vector3.Distance(GameObject.Find("Main Camera").transform.position, camera) > 100);
		Drive(300);
		Assert.True(GameObject.Find("raceoverTexture").guiTexture.enabled);
		Assert.Equal("3/3", Text("lapText"));
		Assert.Equal(Scene, map + "Track");
		int place = RewardingPlayerWithMoneyScript.playerRankAtEnd;
		Do("wait 2.1");
		Assert.Equal("rewardScene", Scene);
		// Places 1 to 3 pay 5000, 3000 and 2000, and places 4 and 5 pay nothing; the prize is
		// added to the seeded 1000.
		int[] prize = { 0, 5000, 3000, 2000, 0, 0 };
		Assert.Equal("$" + prize[place], Text("moneyWonText"));
		Assert.Equal(place.ToString(), Text("rankText"));
		Assert.Equal("3", Text("lapsText"));
		Assert.Matches(@"^\d+\.\d+\.\d+$", Text("timeText"));
		Assert.Equal(1000 + prize[place], PlayerPrefs.GetInt("PlayerMoney"));
	}
}

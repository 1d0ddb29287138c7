/*
 * Starts a race and checks, through scripted input and frame stepping, everything around the
 * driving itself. This covers pausing by button, Escape or lost focus, the in-race settings panel,
 * and tilt, button and steering-wheel touch controls. It also covers respawning after a rise, a
 * stall or wrong-way driving, the minimap icons, the animations, particles, camera and track
 * effects, and GUI sizes by screen. Each test decides what happened by reading static flags,
 * PlayerPrefs, the player car's components and the textures drawn in the last GUI frame.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>What happens in a race besides driving: pause, settings, touch controls, respawn, minimap and effects.</summary>
public class InRaceTests : Race
{
	/// <summary>
	/// Starts a Normal race on the given map and screen, then waits 8.1 s, after which raceStart
	/// must be true, so every caller begins with the countdown over and the car free to move.
	/// </summary>
	void ToGo(string map = "Moscow", RuntimePlatform platform = RuntimePlatform.WindowsPlayer, int width = 800, int height = 480)
	{
		ToRace(map, "normalGui", 0, platform, width, height);
		Do("wait 8.1");
		Assert.True(RaceStartScript.raceStart);
	}

	/// <summary>
	/// Finds the first transform under the player car with this exact name; First throws when none
	/// matches, so a renamed part fails the test here rather than later.
	/// </summary>
	static Transform Part(string name) { return Car.GetComponentsInChildren<Transform>().First(t => t.name == name); }

	/// <summary>
	/// True when any draw in the last GUI frame used a texture of this name; draws with no texture
	/// are skipped so the name check never reads a null texture.
	/// </summary>
	static bool Drawn(string texture) { return GUI.lastFrame.Any(d => d.texture != null && d.texture.name == texture); }

	[Fact]
	public void PauseFreezesTheRaceAndResumeRestartAndMenuDoWhatTheySay()
	{
		ToRace("Moscow", "normalGui");
		// Losing focus one second in, during the countdown, must leave the game unpaused.
		Do("wait 1", "focus off");
		Assert.False(PausingApplication.paused);
		Do("focus on", "wait 7.1", "wait 2", "click pause off");
		Assert.True(PausingApplication.paused);
		Assert.True(Drawn("resumeImage") && Drawn("restartImage") && Drawn("menuImage"));
		// The car's position is sampled and compared a second later: while paused it must not have
		// moved at all, not even slightly.
		Vector3 where = Car.transform.position;
		Do("wait 1");
		Assert.Equal(where, Car.transform.position);
		Do("click resumeImage", "wait 0.5");
		Assert.False(PausingApplication.paused);
		// Half a second after resuming the car has moved again, so resume really restarts the
		// simulation.
		Assert.NotEqual(where, Car.transform.position);

		Do("key Escape");
		Assert.True(PausingApplication.paused);
		Do("key Escape");
		Assert.False(PausingApplication.paused);
		// Unlike during the countdown, focus loss in the running race does pause.
		Do("focus off");
		Assert.True(PausingApplication.paused);
		// Restart reloads the track with the lap text and start flag reset; timeScale must be back
		// at 1 so the new race is not left frozen.
		Do("click restartImage");
		Assert.Equal("MoscowTrack", Scene);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("0/3", Text("lapText"));
		Assert.False(RaceStartScript.raceStart);
		// After the 3.1 s wait, Escape opens the same pause overlay, and its menu button leaves
		// for the main menu.
		Do("wait 3.1", "key Escape", "click menuImage");
		Assert.Equal("MainMenu", Scene);
	}

	[Fact]
	public void SettingsPauseAndSwitchControlsSoundAndMusicUntilResumed()
	{
		ToGo();
		// Opening settings pauses the race just as the pause button does.
		Do("click setting on");
		Assert.True(PausingApplication.paused);
		string shown = WhatShowPrints();
		Assert.True(Drawn("accelButton2") && Drawn("joystickButton1"));
		// The dim screen must be drawn before the resume button so it lies beneath it; the lower
		// bound of 0 also requires it to be drawn at all, since IndexOf returns -1 when absent.
		Assert.InRange(shown.IndexOf("draw transparentScreen"), 0, shown.IndexOf("button resumeImage"));
		// The joystick option stores Controls = 1 and swaps which texture of each pair shows;
		// accelButton1 later stores 0 again.
		Do("click joystickButton1");
		Assert.Equal(1, PlayerPrefs.GetInt("Controls"));
		Assert.True(Drawn("joystickButton2") && Drawn("accelButton1"));
		Do("click sound2", "click music2");
		// The second texture of each sound and music pair turns that sound off, and the icons
		// switch to their first textures.
		Assert.False(OptionScreenScript.SOUND);
		Assert.False(OptionScreenScript.MUSIC);
		Assert.True(Drawn("sound1") && Drawn("music1"));
		Do("click accelButton1");
		Assert.Equal(0, PlayerPrefs.GetInt("Controls"));
		Do("click resumeImage");
		Assert.False(PausingApplication.paused);
		// Resume clears the pause together with the dim screen.
		Assert.False(Drawn("transparentScreen"));
	}

	[Fact]
	public void OnTouchTheBrakeAndNitrousButtonsAndTiltOrTheArrowButtonsDriveTheCar()
	{
		// On Android at 480×320 with tilt steering the brake button is shown and the arrow buttons
		// are hidden.
		ToGo("Moscow", RuntimePlatform.Android, 480, 320);
		Assert.True(GameObject.Find("tortoiseButton").guiTexture.enabled);
		Assert.False(GameObject.Find("LeftButton").guiTexture.enabled);
		// Five seconds of driving is long enough to collect nitrous, asserted by a non-zero gauge
		// before the nitrous button is touched.
		Do("wait 5");
		CarMovement car = Car.GetComponent<CarMovement>();
		Assert.True(car.nitrousHeight > 0);
		Do("touch nitrousButton");
		Assert.True(car.nitrousApplied);
		Do("wait 1");
		float speed = Car.rigidbody.velocity.magnitude;
		Do("touch tortoiseButton 1.5");
		// Holding the brake button for 1.5 s must take more than 10 off the speed.
		Assert.True(Car.rigidbody.velocity.magnitude < speed - 10);

		float heading = Car.transform.eulerAngles.y;
		Do("tilt 0.1", "wait 0.5");
		// A 0.1 tilt must not turn the car: the heading stays equal to one decimal place after
		// half a second.
		Assert.Equal(heading, Car.transform.eulerAngles.y, 1);
		Do("tilt 0.3", "wait 0.5");
		// Turn gives the signed change of heading; a 0.3 tilt for half a second must turn 7.5 to
		// 20 degrees, and that size is kept as gentle for the next checks.
		float gentle = Turn(heading, Car.transform.eulerAngles.y);
		Assert.InRange(gentle, 7.5f, 20);
		Do("tilt 0", "wait 0.5");
		heading = Car.transform.eulerAngles.y;
		Do("tilt -0.3", "wait 0.5", "tilt 0", "wait 0.5");
		// The same tilt the other way must turn back by the same amount within one degree, so
		// steering is symmetric.
		Assert.InRange(Turn(heading, Car.transform.eulerAngles.y), -gentle - 1, -gentle + 1);
		heading = Car.transform.eulerAngles.y;
		Do("tilt -0.5", "wait 0.5", "tilt 0");
		// A 0.5 tilt must turn at least 5 degrees more than gentle, and at most 40.
		Assert.InRange(Turn(heading, Car.transform.eulerAngles.y), -40, -gentle - 5);

		// Switching Controls to 1 mid-race takes effect within 0.1 s: the arrow buttons appear.
		PlayerPrefs.SetInt("Controls", 1);
		Do("wait 0.1");
		Assert.True(GameObject.Find("LeftButton").guiTexture.enabled);
		heading = Car.transform.eulerAngles.y;
		Do("touch RightButton 0.5");
		Assert.InRange(Turn(heading, Car.transform.eulerAngles.y), 25, 35);
		// A stationary touch held on RightButton for two frames must light the left skid trail;
		// the touch list is cleared and one frame run so it does not carry into the wheel check.
		Input.touchesNext.Add(new Touch { position = game.Find("RightButton").Value, phase = TouchPhase.Stationary });
		game.Frames(2);
		Assert.True(Part("leftTrail").GetComponent<TrailRenderer>().enabled);
		Input.touchesNext.Clear();
		game.Frames(1);

		Vector2 wheel = game.Find("steeringWheel").Value;
		// The touch must begin on the wheel one frame before it moves 20 px left, or the wheel
		// would not switch to its left-steer texture.
		Input.touchesNext.Add(new Touch { position = wheel, phase = TouchPhase.Began });
		game.Frames(1);
		Input.touchesNext[0] = new Touch { position = new Vector2(wheel.x - 20, wheel.y), phase = TouchPhase.Moved };
		game.Frames(1);
		Assert.Equal("leftSteer", Texture("steeringWheel"));
		Input.touchesNext.Clear();
	}

	[Fact]
	public void ACarThatRisesStallsOrHeadsTheWrongWayIsPutBackAtTheLastCheckpointAndBlinks()
	{
		ToGo();
		CarCheckPointScript laps = Car.GetComponent<CarCheckPointScript>();
		while (laps.checkpointCounter < 3) Drive(0.1f);
		Transform last = laps.checkPointArray[2];
		// Lifting the car 2.6 m must set it back on that checkpoint within two frames, with the
		// checkpoint's heading and under 1 of horizontal speed.
		Car.transform.position += new Vector3(0, 2.6f, 0);
		game.Frames(2);
		Assert.Equal(last.position.x, Car.transform.position.x, 1);
		Assert.Equal(last.eulerAngles.y, Car.transform.eulerAngles.y, 1);
		Assert.True(new Vector3(Car.rigidbody.velocity.x, 0, Car.rigidbody.velocity.z).magnitude < 1);
		Do("wait 0.35");
		// By 0.35 s into the blink the car is hidden.
		Assert.False(Car.renderer.enabled);
		while (CarRespwanScript.CARRESPWANED) game.Frames(1);
		int grace = 0;
		while (RespwanEffect.Respawning && grace++ < 200) game.Frames(1);
		Assert.InRange(grace, 89, 91);
		Assert.True(Car.renderer.enabled);

		Do("wait 1.5");
		// Turning the car 180 degrees from the checkpoint's heading and pushing it at 20 must show
		// the wrong-way text within 600 frames, before any respawn has moved it back.
		Car.transform.rotation = Quaternion.Euler(0, last.eulerAngles.y + 180, 0);
		Car.rigidbody.velocity = Car.transform.forward * 20;
		int frames = 0;
		while (!GameObject.Find("WrongWay").guiText.enabled && frames++ < 600) game.Frames(1);
		Assert.True(frames < 600);
		Assert.NotEqual(last.position.x, Car.transform.position.x, 0);
		while (!CarRespwanScript.CARRESPWANED && frames++ < 600) game.Frames(1);
		Assert.InRange(Car.transform.position.x, last.position.x - 2, last.position.x + 2);

		Do("wait 2");
		// With CarMovement off and only 1 of forward speed the car stalls, and it must be put back
		// within 400 frames.
		Car.GetComponent<CarMovement>().enabled = false;
		Car.rigidbody.velocity = Car.transform.forward * 1;
		frames = 0;
		while (!CarRespwanScript.CARRESPWANED && frames++ < 600) game.Frames(1);
		Assert.InRange(frames, 1, 400);
		Assert.InRange(Car.transform.position.x, last.position.x - 2, last.position.x + 2);

		// The race restarts with the car 60 m further back, 75 m from the first checkpoint.
		Do("key Escape", "click restartImage");
		Car.transform.position -= Car.transform.forward * 60;
		// Driving forward from that far back toward the first checkpoint must not raise the
		// wrong-way warning after the countdown and 3 s more.
		Do("wait 8.1", "wait 3");
		Assert.False(GameObject.Find("WrongWay").guiText.enabled);
	}

	[Theory]
	[InlineData("Moscow")]
	[InlineData("London")]
	[InlineData("Paris")]
	public void TheMinimapShowsEachCarByItsHeadingWhereItIsUntilPausedOrFinished(string map)
	{
		// PlayerPrefs is pointed at prefs before seeding, so the wins written next are in place
		// when the race loads.
		PlayerPrefs.path = prefs;
		// Marking races 1 to 15 won lets London and Paris be chosen as well as Moscow.
		for (int race = 1; race <= 15; race++) PlayerPrefs.SetInt("Race" + race + "Won", 5);
		ToGo(map);
		Assert.True(Drawn("miniMap") && Drawn("playerIcon1"));
		// Four enemy icons are drawn, one for each opponent.
		Assert.Equal(4, GUI.lastFrame.Count(d => d.texture != null && d.texture.name == "enemyIcon1"));
		Rect icon = GUI.lastFrame.Single(d => d.texture.name == "playerIcon1").rect;
		Do("wait 2");
		Assert.NotEqual(icon, GUI.lastFrame.Single(d => d.texture.name == "playerIcon1").rect);
		// Heading 270 must select playerIcon3, and heading 10 playerIcon4 and enemyIcon4 for all
		// four opponents, so the icon drawn follows each car's heading.
		Car.transform.rotation = Quaternion.Euler(0, 270, 0);
		game.Frames(1);
		Assert.True(Drawn("playerIcon3"));
		Car.transform.rotation = Quaternion.Euler(0, 10, 0);
		foreach (GameObject o in GameObject.FindGameObjectsWithTag("AICar")) o.transform.rotation = Quaternion.Euler(0, 10, 0);
		game.Frames(1);
		Assert.True(Drawn("playerIcon4"));
		Assert.Equal(4, GUI.lastFrame.Count(d => d.texture != null && d.texture.name == "enemyIcon4"));
		// Pausing with Escape hides the map, and resuming brings it back within 0.1 s.
		Do("key Escape");
		Assert.False(Drawn("miniMap"));
		Do("key Escape", "wait 0.1");
		Assert.True(Drawn("miniMap"));
		// After a Drive long enough to finish, the map is no longer drawn.
		Drive(400);
		game.Frames(1);
		Assert.False(Drawn("miniMap"));
	}

	[Fact]
	public void TheDriverTheWheelsTheCameraTheBlurTheLightAndTheTrackFollowTheCar()
	{
		ToGo();
		Animation driver = Part("driver").GetComponent<Animation>();
		Animation passenger = Part("passenger").GetComponent<Animation>();
		Assert.Equal("idle", driver.playing);
		Input.keys.Add(KeyCode.LeftArrow);
		// Five frames of LeftArrow switch both the driver and the passenger to leftTurn, and two
		// frames after release the driver is idle again.
		game.Frames(5);
		Assert.Equal("leftTurn", driver.playing);
		Assert.Equal("leftTurn", passenger.playing);
		Input.keys.Clear();
		game.Frames(2);
		Assert.Equal("idle", driver.playing);

		Transform wheel = Part("wheel");
		Quaternion turned = wheel.localRotation;
		game.Frames(1);
		// The wheel's rotation must change from one frame to the next, so the wheels spin while
		// driving.
		Assert.NotEqual(turned.y, wheel.localRotation.y);
		Drive(5);
		// Five seconds of driving collects enough nitrous for S to fire it: the passenger plays
		// Nitrous, the flame emits and the camera widens past 61.
		Assert.True(CarMovement.nitrousTimer > 0);
		Do("key S");
		Assert.Equal("Nitrous", passenger.playing);
		Assert.True(GameObject.Find("nitrousFlame").GetComponent<ParticleEmitter>().emit);
		Do("wait 0.3");
		Assert.True(GameObject.Find("Main Camera").camera.fov > 61);
		// Drives in 0.05 s steps, at most 900 of them (45 s), until the speed reaches 52, when the
		// radial blur must play.
		for (int i = 0; i < 900 && Car.rigidbody.velocity.magnitude < 52; i++) Drive(0.05f);
		game.Frames(1);
		Assert.True(GameObject.Find("RadialBlur").GetComponent<ParticleSystem>().isPlaying);
		// With nitrousHeight set to 1 and nitrousTimer to 50, pressing S must leave both the flame
		// and the camera's nitrous flag off.
		Car.GetComponent<CarMovement>().nitrousHeight = 1;
		CarMovement.nitrousTimer = 50;
		Do("key S", "wait 0.1");
		Assert.False(GameObject.Find("nitrousFlame").GetComponent<ParticleEmitter>().emit);
		Assert.False(NitrousCameraEffectScript.nitrousApplied);
		Input.keys.Add(KeyCode.Space);
		// Three hundred frames of Space stop the blur, and the driver plays reverse.
		game.Frames(300);
		Assert.False(GameObject.Find("RadialBlur").GetComponent<ParticleSystem>().isPlaying);
		Assert.Equal("reverse", driver.playing);
		Input.keys.Clear();

		// The sun's yaw is 65, the road's two materials carry the side and main textures with
		// anisotropic level 9, and the banner's offset scrolls at 3 per second of Time.time,
		// checked to one decimal.
		Assert.Equal(65, GameObject.Find("Sun").transform.eulerAngles.y, 0);
		Renderer road = GameObject.Find("Road").renderer;
		Assert.Equal("sideRoadTexture1", road.materials[0].mainTexture.name);
		Assert.Equal("roadTexture1", road.materials[1].mainTexture.name);
		Assert.Equal(9, road.sharedMaterial.mainTexture.anisoLevel);
		Assert.Equal(Time.time * 3, GameObject.Find("Banner").renderer.material.mainTextureOffset.x, 1);
	}

	[Fact]
	public void TheButtonsAndTheGaugeTakeTheirSizesByScreenSize()
	{
		ToGo("Moscow", RuntimePlatform.Android, 480, 320);
		// At 480×320 deltaWidth is 0.6, the ratio 480/800, and the gauge is 10×81 against 15×122
		// at 800×480, about two-thirds, the ratio 320/480.
		Assert.Equal(new Rect(-32, -32, 64, 64), GameObject.Find("LeftButton").guiTexture.pixelInset);
		Assert.Equal(new Rect(0, 0, 64, 64), GameObject.Find("tortoiseButton").guiTexture.pixelInset);
		Assert.Equal(new Rect(-64, 0, 64, 64), GameObject.Find("nitrousButton").guiTexture.pixelInset);
		Assert.Equal(new Rect(-5, -19, 10, 81), GameObject.Find("blackColor").guiTexture.pixelInset);
		Assert.Equal(0.6f, GUISizeAdjustment.deltaWidth);
		// Restarting at the default 800×480 gives deltaHeight 1 and the full-size button and
		// gauge.
		ToGo();
		Assert.Equal(new Rect(-64, -64, 128, 128), GameObject.Find("RightButton").guiTexture.pixelInset);
		Assert.Equal(new Rect(-7.5f, -30, 15, 122), GameObject.Find("blackColor").guiTexture.pixelInset);
		Assert.Equal(1f, GUISizeAdjustment.deltaHeight);
	}
}

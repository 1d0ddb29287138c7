/*
 * Builds each track scene around a stadium-shaped centre line. OnTrack turns a distance along the
 * loop and a sideways offset into a point and heading. The walls, gates, waypoints, pickups and
 * start points are all placed through it, shifted by trackCentre, which Track sets first.
 * RaceInterface runs before the race manager looks its objects up by name. Player and AI car
 * prefabs are rebuilt for each track and handed to the manager, and several scripts' fields are
 * filled by reflection. Reward builds the separate reward screen.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The four track scenes, built by one builder, with the race and AI car prefabs; and rewardScene.
/// A track is a stadium loop: two straights joined by half circles, driven counterclockwise from
/// the middle of the lower straight.
/// </summary>
public partial class Game
{
	/// <summary>
	/// Each straight runs 280, from x -140 to 140. The bends have radius 100 and the road is 30
	/// wide.
	/// </summary>
	const float Straight = 140, Radius = 100, RoadWidth = 30;
	/// <summary>
	/// At 80 along the loop, the start line is at x -60 on the lower straight, z -100, heading
	/// along +x.
	/// </summary>
	const float StartAt = Straight - 60;
	const int Checkpoints = 12;
	/// <summary>
	/// The lap is 4*140 + 2*pi*100, about 1188.3: two 280 straights plus two half circles of about
	/// 314.2.
	/// </summary>
	static readonly float Lap = 4 * Straight + 2 * (float)Math.PI * Radius;
	static readonly string[] AiNames = { "Ferrari", "Porsche", "BMW", "Benz" };

	Vector3 trackCentre;

	/// <summary>A point on the loop at the distance s along it, sideways from the centre line, and its heading.</summary>
	Vector3 OnTrack(float s, float side, out float heading)
	{
		// Repeat wraps any distance into 0 to Lap, so a negative distance or one past the end
		// still lands on the loop; 1200 becomes about 11.7.
		s = Mathf.Repeat(s, Lap);
		float x, z, half = (float)Math.PI * Radius;
		Vector3 left;
		// The pieces in driving order are the lower straight heading 90 (+x), the right bend about
		// (140, 0), the upper straight heading 270, and the left bend about (-140, 0). This is
		// counterclockwise seen from above.
		if (s < 2 * Straight) { x = s - Straight; z = -Radius; heading = 90; }
		else if (s < 2 * Straight + half)
		{
			// a runs from -pi/2 at the entry (140, -100) to pi/2 at the exit (140, 100), and the
			// heading falls from 90 to -90, the same as 270.
			double a = (s - 2 * Straight) / Radius - Math.PI / 2;
			x = Straight + Radius * (float)Math.Cos(a); z = Radius * (float)Math.Sin(a);
			heading = 90 - (float)(a + Math.PI / 2) * Mathf.Rad2Deg;
		}
		else if (s < 4 * Straight + half) { x = Straight - (s - 2 * Straight - half); z = Radius; heading = 270; }
		else
		{
			// a runs from pi/2 at (-140, 100) to 3pi/2 at (-140, -100), with the heading falling
			// from 270 back to 90.
			double a = (s - 4 * Straight - half) / Radius + Math.PI / 2;
			x = -Straight + Radius * (float)Math.Cos(a); z = Radius * (float)Math.Sin(a);
			heading = 270 - (float)(a - Math.PI / 2) * Mathf.Rad2Deg;
		}
		// Turning (-1, 0, 0) by the heading gives the driver's left; at heading 90 that is +z,
		// toward the centre, so a positive side moves inward. StartAt with side 9 gives (-60, 0,
		// -91) plus trackCentre.
		left = Quaternion.Euler(0, heading, 0) * new Vector3(-1, 0, 0);
		return trackCentre + new Vector3(x, 0, z) + left * side;
	}

	/// <summary>
	/// Places a new object on the loop facing the way of travel, at the root when parent is null.
	/// </summary>
	GameObject TrackObject(string name, float s, float side, Transform parent)
	{
		float heading;
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		go.transform.position = OnTrack(s, side, out heading);
		go.transform.rotation = Quaternion.Euler(0, heading, 0);
		return go;
	}

	static BoxCollider Box(GameObject go, Vector3 size, bool trigger)
	{
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.size = size;
		// Raising the centre by half the height makes the box stand on its object's point instead
		// of being split by it.
		box.center = new Vector3(0, size.y / 2, 0);
		box.isTrigger = trigger;
		return box;
	}

	void Track(string level)
	{
		// Each track sits where its minimap script expects it.
		trackCentre = level == "MoscowTrack" ? new Vector3(4315, 0, 305) : level == "LondonTrack" ? new Vector3(4500, 0, 245)
			: level == "ParisTrack" ? new Vector3(3800, 0, 390) : new Vector3(3720, 0, 390);
		// This must come before the race manager, which finds timeTrailText, tortoiseButton and
		// nitrousButton by name.
		RaceInterface();

		// The road and its walls.
		GameObject walls = new GameObject("Walls");
		// Steps of 20 give 60 segments per side, with s from 0 to 1180. The last one ends at 1200,
		// which wraps to about 11.7 and overlaps the first. The walls stand 15.5 out, 0.5 past
		// each road edge.
		for (float s = 0; s < Lap; s += 20)
			foreach (float side in new[] { -RoadWidth / 2 - 0.5f, RoadWidth / 2 + 0.5f })
			{
				float h0, h1;
				Vector3 a = OnTrack(s, side, out h0), b = OnTrack(s + 20, side, out h1);
				GameObject wall = new GameObject("wall");
				wall.tag = "Track";
				wall.transform.parent = walls.transform;
				wall.transform.position = (a + b) / 2;
				// Each wall sits at its chord's midpoint, turned by atan2 of the x and z steps. It
				// is 1 longer than the chord so neighbours overlap at the bends.
				wall.transform.rotation = Quaternion.Euler(0, Mathf.Atan2(b.x - a.x, b.z - a.z) * Mathf.Rad2Deg, 0);
				Box(wall, new Vector3(1, 3, (b - a).magnitude + 1), false);
			}
		GameObject start = TrackObject("CarInstantiationPosition", StartAt, 0, null);
		Transform[] aiStart = new Transform[4];
		for (int i = 0; i < 4; i++)
			aiStart[i] = TrackObject("AIStartPoint" + (i + 1), StartAt - 12 * (i / 2), i % 2 == 0 ? -9 : 9, null).transform;

		GameObject checkpoints = new GameObject("checkpoints");
		GameObject survival = new GameObject("SurvivalCheckpoint");
		for (int i = 0; i < Checkpoints; i++)
		{
			// Gates start 15 past the line, spaced Lap / 12, about 99 apart: s 95, 194 and so on.
			// The regular and survival sets share positions, and each gate is a 70-wide trigger
			// across the road.
			GameObject cp = TrackObject("checkpoint" + i, StartAt + 15 + i * Lap / Checkpoints, 0, checkpoints.transform);
			cp.tag = "CheckPoints";
			Box(cp, new Vector3(RoadWidth + 40, 6, 2), true);
			cp.AddComponent<CheckpointScript>();
			cp.AddComponent<AICheckpointScript>();
			GameObject scp = TrackObject("survivalCheckpoint" + i, StartAt + 15 + i * Lap / Checkpoints, 0, survival.transform);
			scp.tag = "SurvivalCheckpoints";
			Box(scp, new Vector3(RoadWidth + 40, 6, 2), true);
			scp.AddComponent<SurvivalCheckpointScript>();
		}
		foreach (string route in new[] { "Waypoints", "Waypoints2" })
		{
			GameObject points = new GameObject(route);
			// Each route has 39 points, from 30 to 1170 past StartAt, wrapping round. Waypoints
			// runs 7.5 right of centre and Waypoints2 runs 7.5 left.
			for (float s = 30; s < Lap; s += 30)
				TrackObject("waypoint", StartAt + s, route == "Waypoints" ? -RoadWidth / 4 : RoadWidth / 4, points.transform);
		}
		// The pickups sit at s 180 and about 674.2. The second is at x 60, z 100, opposite the
		// start point through the centre.
		foreach (float s in new[] { StartAt + 100, StartAt + 2 * Straight + (float)Math.PI * Radius })
		{
			GameObject pickup = TrackObject("nitrous", s, 0, null);
			Box(pickup, new Vector3(10, 3, 4), true);
			pickup.AddComponent<NitrousObjectScript>();
			TrackObject("nitrousBottle", s, 0, pickup.transform).AddComponent<Renderer>();
		}
		// The brake triggers sit 30 before the end of each straight, at s 250 and about 844.2, and
		// are as wide as the road.
		foreach (float s in new[] { 2 * Straight - 30, 4 * Straight + (float)Math.PI * Radius - 30 })
		{
			GameObject brake = TrackObject("brakeZone", s, 0, null);
			brake.tag = "Brake";
			Box(brake, new Vector3(RoadWidth, 4, 2), true);
		}

		GameObject road = Place("Road", trackCentre);
		Renderer roadRenderer = road.AddComponent<Renderer>();
		roadRenderer.sharedMaterials = new[] { new Material { mainTexture = Tex("sideRoad") }, new Material { mainTexture = Tex("road") } };
		AssingingTextureToRoad textures = road.AddComponent<AssingingTextureToRoad>();
		textures.roadTexture = Textures("roadTexture", 5);
		textures.sideRoadTexture = Textures("sideRoadTexture", 5);
		road.AddComponent<RoadTextureAntistropicScript>();
		// The banner is 8 up and at z -130, 30 outside the lower straight.
		GameObject banner = Place("Banner", trackCentre + new Vector3(0, 8, -Radius - RoadWidth));
		banner.AddComponent<Renderer>().sharedMaterial.mainTexture = Tex("banner");
		banner.AddComponent<TilingMaterial>();
		GameObject sun = Place("Sun", trackCentre + new Vector3(0, 100, 0));
		sun.transform.rotation = Quaternion.Euler(50, 65, 0);
		sun.AddComponent<RotatingLight>();
		GameObject blur = Place("RadialBlur", trackCentre);
		blur.AddComponent<ParticleSystem>();
		blur.AddComponent<RadialBlurEffectScript>();

		// The cameras.
		GameObject main = Place("Main Camera", start.transform.position + new Vector3(-7, 2, 0));
		// The camera starts 7 behind the start point, since the start faces +x, and 2 up.
		main.tag = "MainCamera";
		main.AddComponent<Camera>();
		main.AddComponent<CameraFollowScript>();
		// The settings overlay comes first, so the pause buttons are drawn over it.
		InGameSettingScript settings = main.AddComponent<InGameSettingScript>();
		// Each name must be a public field of the type, since GetField returns null otherwise and
		// SetValue would then throw.
		foreach (string field in new[] { "backButton", "accelButton1", "accelButton2", "joystickButton1", "joystickButton2", "sound1", "sound2", "music1", "music2", "transparentScreen", "settingTextTexture", "bgImage", "settingsOn", "settingsOff" })
			typeof(InGameSettingScript).GetField(field).SetValue(settings, Tex(field));
		PausingApplication pause = main.AddComponent<PausingApplication>();
		foreach (string field in new[] { "resumeImage", "menuImage", "restartImage", "bgImage", "pauseTexture", "settingTexture", "helpTextTexture", "settingsGUITexture", "startOn", "startOff" })
			typeof(PausingApplication).GetField(field).SetValue(pause, Tex(field));
		// London and Moscow get their own types; Paris and New York share MiniMapScript. Each type
		// needs every field named below.
		Type minimapType = level == "LondonTrack" ? typeof(LondonMinimap) : level == "MoscowTrack" ? typeof(MoscowMinimapScript) : typeof(MiniMapScript);
		Component minimap = main.AddComponent(minimapType);
		foreach (string field in new[] { "miniMap", "playerIcon1", "playerIcon2", "playerIcon3", "playerIcon4", "enemyIcon1", "enemyIcon2", "enemyIcon3", "enemyIcon4" })
			minimapType.GetField(field).SetValue(minimap, Tex(field));
		main.AddComponent<NitrousCameraEffectScript>().nitrousFOV = 80;
		Place("RaceOverCamera", trackCentre + new Vector3(0, 50, 0)).AddComponent<Camera>();
		GameObject overhead = Place("MinimapCamera", trackCentre + new Vector3(0, 400, 0));
		overhead.transform.rotation = Quaternion.Euler(90, 0, 0);
		// The minimap camera looks straight down from 400 up and draws into the top right:
		// viewport x 0.75 to 1, y 0.7 to 1.
		overhead.AddComponent<Camera>().rect = new Rect(0.75f, 0.7f, 0.25f, 0.3f);
		Map map = overhead.AddComponent<Map>();
		map.BlipTex = Tex2D("BlipTex");
		// Player is the start marker object, not a car.
		map.Player = start;

		// The race manager and the cars it makes.
		GameObject manager = new GameObject("RaceManager");
		CarInstantiationScript cars = manager.AddComponent<CarInstantiationScript>();
		// Five player prefabs follow CarNames order, and there are four AI prefabs. Both AI
		// position fields get the same start points.
		cars.cars = new GameObject[5];
		for (int i = 0; i < 5; i++) cars.cars[i] = RaceCar(CarNames[i]);
		cars.aiCars = new GameObject[4];
		for (int i = 0; i < 4; i++) cars.aiCars[i] = AiCar(AiNames[i]);
		cars.aiCarPos = aiStart;
		cars.aiCarDragPos = aiStart;
		cars.bgImage = Tex("bgImage");
		manager.AddComponent<StartingDifferentRace>();
		manager.AddComponent<SurvivalRaceScript>();
		RaceStartScript countdown = manager.AddComponent<RaceStartScript>();
		countdown.displayTimeTrailText = GameObject.Find("timeTrailText").guiText;
		countdown.tex1 = Tex("tex1"); countdown.tex2 = Tex("tex2"); countdown.tex3 = Tex("tex3"); countdown.texGO = Tex("texGO");
		BrakeAndNitrousGUIScript pedals = manager.AddComponent<BrakeAndNitrousGUIScript>();
		pedals.brakeImage = GameObject.Find("tortoiseButton").guiTexture;
		pedals.nitrousImage = GameObject.Find("nitrousButton").guiTexture;
		pedals.brakeDownImage = Tex("brakeDownImage"); pedals.brakeUpImage = Tex("brakeUpImage");
		pedals.nitrousDownImage = Tex("nitrousDownImage"); pedals.nitrousUpImage = Tex("nitrousUpImage");
		manager.AddComponent<RankgSystem>();
		manager.AddComponent<AfterRAceRankingsScript>();
		manager.AddComponent<AISpeedSetter>();
		manager.AddComponent<ControlChangingScript>();
		ArrowButtonFunctionality arrows = manager.AddComponent<ArrowButtonFunctionality>();
		arrows.leftUpButton = Tex("leftUpButton"); arrows.leftDownButton = Tex("leftDownButton");
		arrows.rightUpButton = Tex("rightUpButton"); arrows.rightDownButton = Tex("rightDownButton");
		manager.AddComponent<DisplayingRanksAfterRAce>();
	}

	/// <summary>The texts and textures drawn over the race.</summary>
	void RaceInterface()
	{
		// These texts start empty, and Show skips empty texts.
		Text("lapText", 0.9f, 0.95f);
		Text("playerTimeText", 0.5f, 0.95f);
		Text("velocityText", 0.9f, 0.1f);
		Text("playerRanking", 0.1f, 0.95f);
		// The warning already holds its words but is disabled, so Show leaves it out.
		GUIText wrongWay = Text("WrongWay", 0.5f, 0.6f);
		wrongWay.text = "Wrong Way";
		wrongWay.enabled = false;
		Text("raceOverMessageText", 0.5f, 0.5f);
		Text("timeTrailText", 0.5f, 0.7f);
		Gui("raceoverTexture", 0.5f, 0.5f, new Rect(-150, -50, 300, 100), "raceoverTexture");
		Gui("startNo", 0.5f, 0.6f, new Rect(-50, -50, 100, 100), null);
		Gui("blackColor", 0.95f, 0.5f, new Rect(), "blackColor").gameObject.AddComponent<NitrousMeterAdjustment>();
		Gui("orangeColor", 0.95f, 0.5f, new Rect(), "orangeColor");
		Gui("pause off", 0.95f, 0.9f, new Rect(-24, -24, 48, 48), "startOff");
		Gui("setting on", 0.87f, 0.9f, new Rect(-24, -24, 48, 48), "settingsOff");
		// The steering buttons and pedals start disabled; the pedals are the GUITextures handed to
		// BrakeAndNitrousGUIScript.
		foreach (string side in new[] { "LeftButton", "RightButton" })
		{
			GUITexture button = Gui(side, side == "LeftButton" ? 0.1f : 0.3f, 0.15f, new Rect(), side[0] == 'L' ? "leftUpButton" : "rightUpButton");
			button.enabled = false;
			button.gameObject.AddComponent<ButtonPlacement>();
		}
		foreach (string pedal in new[] { "tortoiseButton", "nitrousButton" })
		{
			GUITexture button = Gui(pedal, pedal[0] == 't' ? 0.65f : 1f, 0.05f, new Rect(), pedal[0] == 't' ? "brakeUpImage" : "nitrousUpImage");
			button.enabled = false;
			button.gameObject.AddComponent<GUIPlacementScript>();
		}
		Gui("raceOverImage", 0.5f, 0.5f, new Rect(-200, -120, 400, 240), "raceOverImage").enabled = false;
		Gui("rankingBackground", 0.1f, 0.95f, new Rect(-40, -20, 80, 40), "rankingBackground").gameObject.AddComponent<RankingDisplayBackgroundOff>();
		SteeringWheelScript wheel = Gui("steeringWheel", 0.15f, 0.45f, new Rect(-40, -40, 80, 80), null).gameObject.AddComponent<SteeringWheelScript>();
		// The wheel's field is its own GUITexture, which starts on upSteer.
		wheel.steeringWheel = wheel.guiTexture;
		wheel.leftSteer = Tex2D("leftSteer"); wheel.upSteer = Tex2D("upSteer");
		wheel.rightSteer = Tex2D("rightSteer"); wheel.downSteer = Tex2D("downSteer");
		wheel.steeringWheel.texture = wheel.upSteer;
	}

	/// <summary>
	/// Sets position and yaw relative to the parent.
	/// </summary>
	static GameObject Child(GameObject parent, string name, Vector3 position, float turn)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		go.transform.localPosition = position;
		go.transform.localRotation = Quaternion.Euler(0, turn, 0);
		return go;
	}

	static Animation Clips(GameObject go, params string[] clips)
	{
		Animation animation = go.AddComponent<Animation>();
		foreach (string clip in clips) animation.AddClip(clip);
		return animation;
	}

	/// <summary>A car's body: a rigidbody of 1000 kg in a box, and its renderer.</summary>
	static GameObject CarBody(string name, string tag, float drag, float angularDrag)
	{
		GameObject car = new GameObject(name);
		car.tag = tag;
		Rigidbody body = car.AddComponent<Rigidbody>();
		body.mass = 1000;
		body.drag = drag;
		body.angularDrag = angularDrag;
		// The box is 2 wide, 1.2 high and 4.5 long, with its base on the car's point.
		Box(car, new Vector3(2, 1.2f, 4.5f), false);
		car.AddComponent<Renderer>();
		return car;
	}

	/// <summary>The player's car: its body box holds ten probes that cast rays at walls and opponents.</summary>
	GameObject RaceCar(string name)
	{
		// Player cars have low drag and high angular drag; AI cars have the reverse.
		GameObject car = CarBody(name, "PlayerCar", 0.1f, 20);
		// This starting texture, such as Ferrari color0, is the first entry of the colour array
		// below.
		car.renderer.sharedMaterial.mainTexture = Tex(name + " color0");
		CarMovement movement = car.AddComponent<CarMovement>();
		movement.leftWheel = Child(car, "leftTrail", new Vector3(-0.8f, 0, -1.8f), 0).AddComponent<TrailRenderer>();
		movement.rightWheel = Child(car, "rightTrail", new Vector3(0.8f, 0, -1.8f), 0).AddComponent<TrailRenderer>();
		car.AddComponent<CarCheckPointScript>();
		car.AddComponent<CarRankingScript>();
		car.AddComponent<CarRespwanScript>();
		car.AddComponent<FixingCarYPosition>();
		car.AddComponent<RespwanEffect>();
		car.AddComponent<CarColorChangingScript>().color = Textures(name + " color", 4);
		car.AddComponent<AudioPlay>();

		Child(car, "cameraTarget", new Vector3(0, 1, 0), 0).tag = "CameraFollow";
		// The front probes look ahead to the side and the two rear corner probes behind, along
		// their right; the others look straight out to the side.
		object[,] probes = {
			{ "LeftCollider", -0.9f, 0f, 0f }, { "RightCollider", 0.9f, 0f, 0f },
			{ "FrontLeftCollider", -0.8f, 2f, -135f }, { "FrontRightCollider", 0.8f, 2f, -45f },
			{ "BackLeftCollider", -0.9f, -1.8f, 0f }, { "BackRightCollider", 0.9f, -1.8f, 0f },
			{ "MiddleLeftCollider", -0.9f, 1f, 0f }, { "MiddleRightCollider", 0.9f, 1f, 0f },
			{ "BackLCollider", -0.8f, -2f, 135f }, { "BackRCollider", 0.8f, -2f, 45f } };
		// Every probe is named probe and told apart by its tag, which comes from the table's first
		// column. All probes sit 0.5 up.
		for (int i = 0; i < 10; i++)
		{
			GameObject probe = Child(car, "probe", new Vector3((float)probes[i, 1], 0.5f, (float)probes[i, 2]), (float)probes[i, 3]);
			probe.tag = (string)probes[i, 0];
			probe.AddComponent<PlayerCarCollisionScript>();
		}
		// Four wheels stand at the corners, x ±0.9 and z ±1.4.
		foreach (float x in new[] { -0.9f, 0.9f })
			foreach (float z in new[] { -1.4f, 1.4f })
				Child(car, "wheel", new Vector3(x, 0.3f, z), 0).AddComponent<WheelRotationScript>();
		GameObject driver = Child(car, "driver", new Vector3(-0.4f, 0.6f, 0), 0);
		Clips(driver, "idle", "leftTurn", "rightTurn", "nitrous", "reverse", "leftReverse", "rightReverse");
		driver.AddComponent<DriverCharAnimation>();
		GameObject passenger = Child(car, "passenger", new Vector3(0.4f, 0.6f, 0), 0);
		Clips(passenger, "idle", "leftTurn", "rightTurn", "Nitrous");
		passenger.AddComponent<FemaleCharAnimation>();
		GameObject mascot = Child(car, "mascot", new Vector3(0, 1, 1.5f), 0);
		Clips(mascot, "Idle", "leftTurn", "rightTurn");
		mascot.AddComponent<PlayerAnimations>();
		Child(car, "nitrousFlame", new Vector3(0, 0.4f, -2.3f), 0).AddComponent<ParticleEmitter>().gameObject.tag = "Particle";
		// The car is handed to MakePrefab only once all its children are attached.
		EngineLoop.MakePrefab(car);
		return car;
	}

	GameObject AiCar(string name)
	{
		GameObject car = CarBody(name, "AICar", 0.34f, 0.05f);
		car.AddComponent<AIMovementScript>();
		car.AddComponent<PositioningAICar>();
		car.AddComponent<AICarCheckpointScript>();
		car.AddComponent<CarRankingScript>();
		// Colours are named ai NAME color0 to color3.
		car.AddComponent<AIcarColors>().color = Textures("ai " + name + " color", 4);
		AddingBrakeToAiCars brakes = car.AddComponent<AddingBrakeToAiCars>();
		brakes.leftWheelTrail = Child(car, "leftTrail", new Vector3(-0.8f, 0, -1.8f), 0).AddComponent<TrailRenderer>();
		brakes.rightWheelTrail = Child(car, "rightTrail", new Vector3(0.8f, 0, -1.8f), 0).AddComponent<TrailRenderer>();
		brakes.forceMultiplier = 450;
		brakes.torqueMultiplier = 1;
		GameObject trigger = Child(car, "aiTrigger", Vector3.zero, 0);
		trigger.tag = "AI";
		// This is a solid box just inside the body, 1.8 by 1 by 4.1 against 2 by 1.2 by 4.5.
		Box(trigger, new Vector3(1.8f, 1, 4.1f), false);
		EngineLoop.MakePrefab(car);
		return car;
	}

	void Reward()
	{
		// The buttons start on the OFF textures their script gets, and the four result texts stack
		// down from y 0.7 in steps of 0.1.
		Gui("menuButton", 0.2f, 0.15f, Button, "menuOFF");
		Gui("exitButton", 0.5f, 0.15f, Button, "exitOFF");
		Gui("restartButton", 0.8f, 0.15f, Button, "restartOFF");
		GameObject reward = new GameObject("Reward");
		RewardSceneGUIScript buttons = reward.AddComponent<RewardSceneGUIScript>();
		buttons.menuOFF = Tex("menuOFF"); buttons.menuOn = Tex("menuOn");
		buttons.exitOFF = Tex("exitOFF"); buttons.exitOn = Tex("exitOn");
		buttons.restartOFF = Tex("restartOFF"); buttons.restartOn = Tex("restartOn");
		RewardingPlayerWithMoneyScript money = reward.AddComponent<RewardingPlayerWithMoneyScript>();
		money.moneyWon = Text("moneyWonText", 0.5f, 0.7f);
		money.rankText = Text("rankText", 0.5f, 0.6f);
		money.timeText = Text("timeText", 0.5f, 0.5f);
		money.lapText = Text("lapsText", 0.5f, 0.4f);
	}
}

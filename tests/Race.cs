using System;
using UnityEngine;
using Xunit;

/// <summary>Races: the way from the main menu to the start, and a driver who steers with the arrow keys.</summary>
public class Race : Play
{
	/// <summary>From the main menu to the start of a race of the mode on the map, in the car shown after the given presses of the right arrow.</summary>
	protected void ToRace(string map, string mode, int car = 0, RuntimePlatform platform = RuntimePlatform.WindowsPlayer, int width = 800, int height = 480)
	{
		ToMainMenu(platform, width, height);
		string press = platform == RuntimePlatform.Android ? "touch " : "click ";
		Do(press + "PlayButton", "wait 3", press + map, "wait 3", press + mode, "wait 3");
		for (int i = 0; i < car; i++) Do(press + "rightArrowButtonoff");
		Do(press + "play-off", "wait 3");
		Assert.Equal(map + "Track", Scene);
	}

	protected static GameObject Car { get { return GameObject.FindWithTag("PlayerCar"); } }

	static float Yaw(Vector3 v) { return Mathf.Atan2(v.x, v.z) * Mathf.Rad2Deg; }
	protected static float Turn(float from, float to) { return Mathf.Repeat(to - from + 180, 360) - 180; }

	/// <summary>
	/// Drives for the given seconds, or until the race is over: holds the arrow key that turns the
	/// car toward a point past the next checkpoint, and Space when it goes faster than the top speed
	/// or slides.
	/// </summary>
	protected void Drive(float seconds, float topSpeed = 1000)
	{
		string scene = Scene;
		for (int frame = 0; frame < seconds * 60 && Scene == scene && !AfterRAceRankingsScript.playerCompletedRace; frame++)
		{
			Input.keys.Remove(KeyCode.LeftArrow);
			Input.keys.Remove(KeyCode.RightArrow);
			Input.keys.Remove(KeyCode.Space);
			GameObject car = Car;
			if (car != null && car.GetComponent<CarMovement>().enabled)
			{
				Transform[] checkpoints = car.GetComponent<CarCheckPointScript>().checkPointArray;
				int next = CarCheckPointScript.currentCheckpoint;
				Vector3 target = checkpoints[next].position;
				if (Vector3.Distance(target, car.transform.position) < 40)
					target = (target + checkpoints[(next + 1) % checkpoints.Length].position) / 2;
				Vector3 velocity = car.GetComponent<Rigidbody>().velocity;
				float wanted = Yaw(target - car.transform.position);
				float drift = velocity.magnitude > 5 ? Turn(Yaw(velocity), wanted) : 0;
				float error = Turn(car.transform.eulerAngles.y, wanted + drift);
				if (error > 2) Input.keys.Add(KeyCode.RightArrow);
				if (error < -2) Input.keys.Add(KeyCode.LeftArrow);
				if (velocity.magnitude > topSpeed || (Math.Abs(drift) > 25 && velocity.magnitude > 20))
					Input.keys.Add(KeyCode.Space);
			}
			game.Frames(1);
		}
		Input.keys.Clear();
	}
}

/*
 * Tests of the sound manager that persists across scenes and of the race car's own AudioSource.
 * WhatShowPrints lists the sounds that are playing. Private sources of the singleton are reached
 * by reflection, so the tests depend on those field names staying unchanged.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>The one sound manager that lives across all scenes, and the race car's own engine sound.</summary>
public class SoundTests : Race
{
	/// <summary>
	/// Reads a non-public instance field of the current singleton. A renamed field makes GetField
	/// return null and the test throws.
	/// </summary>
	static AudioSource Source(string field)
	{
		return (AudioSource)typeof(SingletonSoundClassScript).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance)
			.GetValue(SingletonSoundClassScript.Instance);
	}

	static AudioSource Engine { get { return Source("carEngineSource"); } }
	/// <summary>
	/// Nitrous and brake clips share this one source.
	/// </summary>
	static AudioSource Effects { get { return Source("carNitrousSource"); } }
	static AudioSource Click { get { return Source("carMenuSource"); } }

	[Fact]
	public void OneManagerLivesThroughEveryLoadAndTheCopyThatComesBackRemovesItself()
	{
		ToMainMenu();
		SingletonSoundClassScript first = SingletonSoundClassScript.Instance;
		// The manager is checked after the options screen, race selection and an Escape back to
		// the menu.
		Do("click OptionButton", "click backButton", "click PlayButton", "wait 3", "key Escape");
		Assert.Equal("MainMenu", Scene);
		Assert.Same(first, SingletonSoundClassScript.Instance);
		Assert.Single(EngineLoop.objects, o => o.name == "SoundManager");
		// The manager carries four AudioSources among its children.
		Assert.Equal(4, EngineLoop.objects.Single(o => o.name == "SoundManager").GetComponentsInChildren<AudioSource>().Length);
	}

	[Fact]
	public void MenuMusicInTheMenusRaceMusicAndEngineInTheRaceNeitherWhilePausedAndMusicOffStaysOff()
	{
		ToMainMenu();
		Do("wait 0.1");
		Assert.Contains("sound SoundManager: menuSound (volume 0.15, pitch 1)", WhatShowPrints());
		// The final 3.1 second wait passes the start delay, after which the engine is heard.
		Do("click PlayButton", "wait 3", "click Moscow", "wait 3", "click normalGui", "wait 3", "click play-off", "wait 3", "wait 3.1");
		Assert.Equal("MoscowTrack", Scene);
		string shown = WhatShowPrints();
		Assert.Contains("sound SoundManager: inGameSound (volume 0.15, pitch 1)", shown);
		Assert.Contains("sound SoundManager: carEngineSound (volume 0.95,", shown);
		Assert.DoesNotContain("menuSound", shown);
		Do("key Escape");
		// Pausing silences every source, and a second Escape resumes the race music.
		Assert.DoesNotContain("sound ", WhatShowPrints());
		Do("key Escape");
		Assert.Contains("inGameSound", WhatShowPrints());
		Do("key Escape", "click menuImage", "wait 1.1");
		Assert.Contains("sound SoundManager: menuSound", WhatShowPrints());

		// Turning music off must hold through a whole new race, not only on this screen.
		Do("click OptionButton", "click musicTexture");
		Assert.DoesNotContain("Sound (volume 0.15", WhatShowPrints());
		Do("click backButton", "click PlayButton", "wait 3", "click Moscow", "wait 3", "click normalGui", "wait 3", "click play-off", "wait 5");
		Assert.DoesNotContain("Sound (volume 0.15", WhatShowPrints());
	}

	[Fact]
	public void TheEngineStartsWithTheRaceFollowsTheSpeedAndStopsOffTheTrackOrWithSoundOff()
	{
		ToRace("Moscow", "normalGui");
		Do("wait 2");
		Assert.False(Engine.isPlaying);
		Do("wait 1.1");
		Assert.True(Engine.isPlaying);
		Do("wait 7");
		// Pitch follows speed / 100 + 0.2, checked to one decimal place.
		Assert.Equal(Car.rigidbody.velocity.magnitude / 100 + 0.2f, Engine.pitch, 1);
		Assert.True(Engine.pitch > 0.3f);
		Do("key Escape", "click menuImage");
		Assert.False(Engine.isPlaying);

		// With sound turned off, neither the engine nor the brake on Space may play in a new race.
		Do("click OptionButton", "click soundTexture", "click backButton");
		Do("click PlayButton", "wait 3", "click Moscow", "wait 3", "click normalGui", "wait 3", "click play-off", "wait 3", "wait 10");
		Assert.False(Engine.isPlaying);
		Do("hold Space 1");
		Assert.False(Effects.isPlaying);
	}

	[Fact]
	public void HardBrakingNitrousAndMenuButtonsPlayTheirSoundsOnceSoundIsOn()
	{
		ToMainMenu();
		Do("click OptionButton");
		Assert.True(Click.isPlaying);
		// The wait lets the click finish. The toggle's own click is then silent because sound has
		// just been turned off, and turning it on again plays one.
		Do("wait 1.1", "click soundTexture", "click backButton");
		Assert.False(Click.isPlaying);
		Do("click OptionButton", "click soundTexture");
		Assert.True(Click.isPlaying);

		Do("key Escape", "click PlayButton", "wait 3", "click Moscow", "wait 3", "click normalGui", "wait 3", "click play-off", "wait 3", "wait 8.1");
		// Driving for 4.5 seconds charges nitrousTimer above 0, so S can fire nitrous.
		Drive(4.5f);
		Assert.True(CarMovement.nitrousTimer > 0);
		Do("key S");
		Assert.Equal("carNitrousSound", Effects.clip.name);
		Assert.True(Effects.isPlaying);
		while (Car.rigidbody.velocity.magnitude < 42) Drive(0.05f);
		Do("key Space");
		Assert.Equal("carBrakeSound", Effects.clip.name);
		Assert.True(Effects.isPlaying);
	}

	[Fact]
	public void TheRaceCarsOwnSoundSetsItsPitchFromItsSpeed()
	{
		ToRace("Moscow", "normalGui");
		Do("wait 0.1");
		AudioSource own = Car.GetComponent<AudioSource>();
		Assert.NotNull(own);
		Assert.Equal(0.2f, own.pitch, 3);
		// With carSpeed 80, pitch is 80 / 100 + 0.2 = 1. At rest it is 0.2.
		AudioPlay.carSpeed = 80;
		game.Frames(1);
		Assert.Equal(1f, own.pitch, 3);
	}
}

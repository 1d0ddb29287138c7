using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>The one sound manager that lives across all scenes, and the race car's own engine sound.</summary>
public class SoundTests : Race
{
	static AudioSource Source(string field)
	{
		return (AudioSource)typeof(SingletonSoundClassScript).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance)
			.GetValue(SingletonSoundClassScript.Instance);
	}

	static AudioSource Music { get { return Source("backgroundSource"); } }
	static AudioSource Engine { get { return Source("carEngineSource"); } }
	static AudioSource Effects { get { return Source("carNitrousSource"); } }
	static AudioSource Click { get { return Source("carMenuSource"); } }

	[Fact]
	public void OneManagerLivesThroughEveryLoadAndTheCopyThatComesBackRemovesItself()
	{
		ToMainMenu();
		SingletonSoundClassScript first = SingletonSoundClassScript.Instance;
		Do("click OptionButton", "click backButton", "click PlayButton", "wait 3", "key Escape");
		Assert.Equal("MainMenu", Scene);
		Assert.Same(first, SingletonSoundClassScript.Instance);
		Assert.Single(EngineLoop.objects.Where(o => o.name == "SoundManager"));
		Assert.Equal(4, EngineLoop.objects.Single(o => o.name == "SoundManager").GetComponentsInChildren<AudioSource>().Length);
	}

	[Fact]
	public void MenuMusicInTheMenusRaceMusicInTheRacePausedWithItAndMusicOffStaysOff()
	{
		ToMainMenu();
		Do("wait 0.1");
		Assert.True(Music.isPlaying);
		Assert.Equal("menuSound", Music.clip.name);
		Do("click PlayButton", "wait 3", "click Moscow", "wait 3", "click normalGui", "wait 3", "click play-off", "wait 3", "wait 3.1");
		Assert.Equal("MoscowTrack", Scene);
		Assert.Equal("inGameSound", Music.clip.name);
		Assert.True(Music.isPlaying);
		Do("key Escape");
		Assert.False(Music.isPlaying);
		Do("key Escape");
		Assert.True(Music.isPlaying);
		Do("key Escape", "click menuImage", "wait 0.1");
		Assert.Equal("menuSound", Music.clip.name);
		Assert.True(Music.isPlaying);

		Do("click OptionButton", "click musicTexture");
		Assert.False(Music.isPlaying);
		Do("click backButton", "click PlayButton", "wait 3", "click Moscow", "wait 3", "click normalGui", "wait 3", "click play-off", "wait 5");
		Assert.False(Music.isPlaying);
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
		Assert.Equal(Car.rigidbody.velocity.magnitude / 100 + 0.2f, Engine.pitch, 1);
		Assert.True(Engine.pitch > 0.3f);
		Do("key Escape", "click menuImage");
		Assert.False(Engine.isPlaying);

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
		Do("wait 1.1", "click soundTexture", "click backButton");
		Assert.False(Click.isPlaying);
		Do("click OptionButton", "click soundTexture");
		Assert.True(Click.isPlaying);

		Do("key Escape", "click PlayButton", "wait 3", "click Moscow", "wait 3", "click normalGui", "wait 3", "click play-off", "wait 3", "wait 8.1");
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
		AudioPlay.carSpeed = 80;
		game.Frames(1);
		Assert.Equal(1f, own.pitch, 3);
	}
}

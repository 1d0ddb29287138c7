using UnityEngine;

/// <summary>
/// Keeps one audio manager alive across scene loads. Awake destroys any later copy and adds four
/// AudioSources to the surviving object. Update polls static flags that other scripts set
/// (PlayMenu, PlayBrake, PlayNitrous, startMusic, carSpeed) along with OptionScreenScript's SOUND
/// and MUSIC switches. It swaps the background clip by scene index: menu music at 7 and below, race
/// music above 7. It also pauses on PausingApplication.paused and clears each one-shot flag once it
/// plays.
/// </summary>
public class SingletonSoundClassScript : MonoBehaviour {
	
	private AudioSource backgroundSource;
	private AudioSource carEngineSource;
	private AudioSource carNitrousSource;
	private AudioSource carMenuSource;
	public AudioClip menuSound;
	public AudioClip inGameSound;
	public AudioClip carEngineSound;
	public AudioClip carNitrousSound;
	public AudioClip carBrakeSound;
	public AudioClip menuClickSound;
	public float pitchValue;
	public static bool startMusic;
	public static float carSpeed;
	public static bool SoundStop = true;
	public static bool MusicStop = true;
	public static bool PlayNitrous;
	public static bool PlayBrake;
	public static bool PlayMenu;
	public static SingletonSoundClassScript i;
	private static SingletonSoundClassScript instance;

	public static SingletonSoundClassScript Instance
	{
		get{return instance;}
	}

	private AudioSource AddAudio(AudioClip clip , bool loop , bool playAwake , float vol)
	{
		AudioSource newAudio = gameObject.AddComponent<AudioSource>();
		newAudio.clip = clip;
		newAudio.loop = loop;
		newAudio.playOnAwake = playAwake;
		newAudio.volume = vol;
		return newAudio;
	}

	void Awake()
	{
		// A copy arriving with a later scene destroys itself and returns before adding sources, so
		// only the first instance owns audio.
		if(instance != null && instance != this)
		{
			Destroy(this.gameObject);
			return;
		}
		else
		{
			instance = this;
		}
		DontDestroyOnLoad(this.gameObject);
		// carNitrousSource is shared by the nitrous and brake clips below; carMenuSource plays the
		// click.
		carEngineSource = AddAudio(carEngineSound , true , false , 0.95f);
		backgroundSource = AddAudio(menuSound, true,true, .15f);
		carNitrousSource = AddAudio(carNitrousSound,false ,false,0.25f);
		carMenuSource = AddAudio(menuClickSound,false,false,1f);
	
	}
	// Use this for initialization
	void Start ()
	{
		// Scene indices 0–7 count as menus and those above 7 as races.
		if(Application.loadedLevel <= 7 && OptionScreenScript.SOUND)
		{
			backgroundSource.clip = menuSound;
			backgroundSource.Play();
		}
		else if(Application.loadedLevel > 7 && OptionScreenScript.SOUND)
		{
			backgroundSource.clip = inGameSound;
			backgroundSource.Play();
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Application.loadedLevel <= 7 && backgroundSource.clip == inGameSound && backgroundSource.isPlaying && OptionScreenScript.MUSIC)
		{
			backgroundSource.Stop();
			backgroundSource.clip = menuSound;
			backgroundSource.Play();
			carEngineSource.Stop();
		}
		else if(Application.loadedLevel > 7 && backgroundSource.clip == menuSound && backgroundSource.isPlaying && OptionScreenScript.MUSIC)
		{
			backgroundSource.Stop();
			backgroundSource.clip = inGameSound;
			backgroundSource.Play();
		}
		if (Application.loadedLevel > 7 && OptionScreenScript.SOUND)
		{
				if (startMusic && !carEngineSource.isPlaying) 
				{
						// The engine restarts from the lowest pitch, 0.2.
						carSpeed = 0;
						carEngineSource.Play ();
				}
				// A carSpeed of 50 gives pitch 0.7, and 100 gives 1.2.
				carEngineSource.pitch = (carSpeed / 100) + 0.2f;
				pitchValue = carEngineSource.pitch;
		}

		if(PausingApplication.paused && Application.loadedLevel > 7)
		{
			backgroundSource.Pause();
			carEngineSource.Pause();
			carNitrousSource.Pause();
		}
		else if(!backgroundSource.isPlaying && !PausingApplication.paused && Application.loadedLevel > 7 && OptionScreenScript.MUSIC) 
		{
			backgroundSource.Play();	
		}

		if (!carEngineSource.isPlaying && !PausingApplication.paused && Application.loadedLevel > 7 && OptionScreenScript.SOUND && startMusic)
		{
				carEngineSource.Play ();
		}

		if(Application.loadedLevel <= 7 && !backgroundSource.isPlaying && OptionScreenScript.MUSIC)
		{
			backgroundSource.Play();
		}
		else if(OptionScreenScript.MUSIC == false && backgroundSource.isPlaying)
		{
			backgroundSource.Stop();
		}

		// Stops effects once when sound is turned off; the flag then stays false until something
		// sets it to true again.
		if(OptionScreenScript.SOUND == false && SoundStop == true)
		{
			carEngineSource.Stop();
			carNitrousSource.Stop();
			carMenuSource.Stop();
			SoundStop = false;
		}
		if(OptionScreenScript.MUSIC == false && MusicStop == true)
		{
			backgroundSource.Stop();
			MusicStop = false;
		}
		// Index 8 passes the engine checks above, but the engine is stopped here in the same
		// frame, so it only sounds above 8.
		if(Application.loadedLevel <= 8)
		{
			carEngineSource.Stop();
			carNitrousSource.Stop();
		}

		// Brake wins over nitrous in a single frame, and an unplayed nitrous flag stays set and
		// plays on a later frame. Both share one source, so a new clip cuts off the current one.
		if(!PausingApplication.paused && Application.loadedLevel > 8 && OptionScreenScript.SOUND)
		{
			if(PlayBrake == true)
			{
				carNitrousSource.clip = carBrakeSound;
				carNitrousSource.volume = 0.2f;
				carNitrousSource.Play();
				PlayBrake = false;
			}
			else if(PlayNitrous == true)
			{
				carNitrousSource.clip = carNitrousSound;
				carNitrousSource.volume = 0.5f;
				carNitrousSource.Play();
				PlayNitrous = false;
			}
		}
		// The flag clears only when the click plays, so a click requested while sound is off plays
		// once sound is turned back on.
		if(PlayMenu == true && OptionScreenScript.SOUND)
		{
			carMenuSource.Play();
			PlayMenu = false;
		}
	}
}

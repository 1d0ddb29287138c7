/*
 * Runs the in-race pause: a pause button (a GUITexture found by name in Start) or the Escape key
 * calls pauseGame, which freezes the game through Time.timeScale and sets static flags that other
 * scripts read. While paused, OnGUI draws resume, restart and menu buttons, using a second layout
 * when InGameSettingScript has its settings screen open. Resuming restores the time scale and
 * starts Delay, which clears paused2 a moment later. Update also enables or disables the minimap
 * component that matches the loaded scene, following minimapOff.
 */
using UnityEngine;
using System.Collections;

public class PausingApplication : MonoBehaviour {
	public Texture resumeImage;
	public Texture menuImage;
	public Texture restartImage;
	public Texture bgImage;
	public Texture pauseTexture;
	public Texture settingTexture;
	public Texture helpTextTexture;
	public Texture settingsGUITexture;
	/// <summary>
	/// Shared with InGameSettingScript, which also sets it to true when it opens its settings
	/// screen.
	/// </summary>
	public static bool paused = false;
	public GUITexture startGUI;
	public GUITexture settingGUI;
	public Texture startOn;
	public Texture startOff;
	public static bool minimapOff;
	/// <summary>
	/// Set together with paused, but cleared only by the Delay coroutine after a resume, so it
	/// stays true a little longer than paused.
	/// </summary>
	public static bool paused2;
	private bool pauseState;
	private bool startGUIPressed;
	
	public bool fs;
	public int imageWidth;
	public int imageHeight;
	public float height;
	public float textWidth;
	public float textHeight;
	public float buttonPlacer;
	
	/// <summary>
	/// Static fields keep their values across Application.LoadLevel, so without this reset a race
	/// restarted from the pause menu would begin still flagged as paused.
	/// </summary>
	void Awake()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		paused = false;
		paused2 = false;
		minimapOff = false;
	}
	
	/// <summary>
	/// Picks button and text sizes by screen width bracket. For example, a 600-pixel-wide screen
	/// takes the &lt;= 800 branch: 160x128 buttons and a 50-pixel bottom offset, and the menu
	/// button starts at 0.75 * 600 = 450.
	/// </summary>
	void Start () {
		if(Screen.width <= 400){
			imageWidth = 80;
			imageHeight = 40;
			height = 25f;
			textWidth = 180f;
			textHeight = 25f;
			buttonPlacer = 0.67f;
		}
		else if(Screen.width <= 480){
			imageWidth = 120;
			imageHeight = 60;
			height = 38f;
			textWidth = 220f;
			textHeight = 30f;
			buttonPlacer = 0.68f;
		}
		else if(Screen.width <= 800)
		{
			imageWidth = 160;
			imageHeight = 128;
			height = 50f;
			textWidth = 320f;
			textHeight = 40f;
			buttonPlacer = 0.75f;
		}
		else
		{
			imageWidth = 220;
			imageHeight = 160;
			height = 70f;
			textWidth = 350f;
			textHeight = 40f;
			buttonPlacer = 0.75f;
		}
		
		startGUI = GameObject.Find("pause off").guiTexture;
		settingGUI = GameObject.Find("setting on").guiTexture;
		//remember the current scene for race restart
		RewardSceneGUIScript.RESTARTSCENENO = Application.loadedLevel;
	}
	
	/// <summary>
	/// On desktop, holding the mouse over the pause button shows startOn, and releasing it there
	/// pauses. A release anywhere resets the texture to startOff.
	/// </summary>
	void Update () {//for buttons on GUIs
		if(Application.platform == RuntimePlatform.LinuxPlayer  || 
   		   Application.platform == RuntimePlatform.WindowsPlayer ||
   		   Application.platform == RuntimePlatform.OSXPlayer ||
   		   Application.platform == RuntimePlatform.WindowsEditor ||
   		   Application.platform == RuntimePlatform.WindowsWebPlayer ||
   		   Application.platform == RuntimePlatform.OSXWebPlayer )
		{
		    if(Input.GetMouseButton(0) && startGUI.HitTest(Input.mousePosition))
				startGUI.texture = startOn;
				
		    if (Input.GetMouseButtonUp(0)) {
		        if(startGUI.HitTest(Input.mousePosition))
					pauseGame();
				startGUI.texture = startOff;
		    }
		}		
		//mobile
		if(Application.platform == RuntimePlatform.Android ||
		   Application.platform == RuntimePlatform.IPhonePlayer ||
		   Application.platform == RuntimePlatform.WP8Player)
		{
			// Only the first touch is checked, and its release is read through
			// Input.GetMouseButtonUp(0) rather than through the touch phase.
			if (Input.touchCount > 0  ) {
				Touch LastTouch = Input.GetTouch(0);
				if (LastTouch.phase == TouchPhase.Began ||
				    LastTouch.phase == TouchPhase.Stationary)
				{
					if(startGUI.HitTest(LastTouch.position))
						startGUI.texture = startOn;
				}
				if (Input.GetMouseButtonUp(0)) {
					if(startGUI.HitTest(LastTouch.position))
						pauseGame();
					startGUI.texture = startOff;
				}
			}
		}	
		
		// Escape (also the Android back key) toggles the pause. The resume branch mirrors the
		// resume button but does not set PlayMenu.
		if(Input.GetKeyDown(KeyCode.Escape)){
			if(paused)
			{
				minimapOff = false;
				paused = false;
				InGameSettingScript.settingGUIpressed = false;
				Time.timeScale = 1f;
				
				//disable screen sleep
				StartCoroutine(Delay());
				Screen.sleepTimeout = SleepTimeout.NeverSleep;
			}
			else
			{		
				pauseGame();
				//enable screen time out
				Screen.sleepTimeout = SleepTimeout.SystemSetting;
			}
		}
		//this is for removing clutter on the minimap before loading GUIs
		if(minimapOff && Application.loadedLevelName == "LondonTrack")
		{
			// The checks run in order, so MoscowTrack is caught by its own branch before the !=
			// "LondonTrack" fallback, and every other scene uses MiniMapScript. Each branch needs
			// the matching minimap script on this same GameObject.
			gameObject.GetComponent<LondonMinimap>().enabled = false;
		}
		else if(minimapOff && Application.loadedLevelName == "MoscowTrack")
		{
			gameObject.GetComponent<MoscowMinimapScript>().enabled = false;
		}
		else if(minimapOff && Application.loadedLevelName != "LondonTrack")
		{
			gameObject.GetComponent<MiniMapScript>().enabled = false;
		}
		else if(!minimapOff && Application.loadedLevelName == "LondonTrack")
		{
			gameObject.GetComponent<LondonMinimap>().enabled = true;
		}
		else if(!minimapOff && Application.loadedLevelName == "MoscowTrack")
		{
			gameObject.GetComponent<MoscowMinimapScript>().enabled = true;
		}
		else if(!minimapOff && Application.loadedLevelName != "LondonTrack")
		{
			gameObject.GetComponent<MiniMapScript>().enabled = true;
		}
	}
	
	/// <summary>
	/// The first layout draws a full-screen background and places the help text a quarter of the
	/// screen height above the centre. With the settings screen open, the background is left out
	/// and the help text moves to the top. For example, with width 800 and textWidth 320, the text
	/// starts at x = 400 - 160 = 240.
	/// </summary>
	void OnGUI() {
		
		if(paused == true && InGameSettingScript.settingGUIpressed == false)
		{
			GUI.DrawTexture ( new Rect (0, 0, Screen.width, Screen.height) , bgImage);
			GUI.DrawTexture ( new Rect (Screen.width/2 - textWidth/2, Screen.height/2 - Screen.height/4, textWidth, textHeight), helpTextTexture);
			//resume
			if(GUI.Button(new Rect (Screen.width * 0.08f, Screen.height - height, imageWidth, imageHeight), resumeImage, GUIStyle.none))
			{
				// The time scale is set back to 1 before Delay starts, because WaitForSeconds
				// counts scaled time and would never finish at a time scale of 0. Clearing
				// settingGUIpressed also closes the settings overlay.
				paused = false;
				InGameSettingScript.settingGUIpressed = false;
				minimapOff = false;
				Time.timeScale = 1f;
				//put some delay here before calling compass and minimap script
				StartCoroutine(Delay());
				//start the game sounds
				SingletonSoundClassScript.PlayMenu = true;
				//disable screen time out
				Screen.sleepTimeout = SleepTimeout.NeverSleep;
			}
			//restart
			if(GUI.Button(new Rect (Screen.width/2 - imageWidth/2, Screen.height - height, imageWidth, imageHeight), restartImage, GUIStyle.none))
			{

				// Time.timeScale persists across scene loads, so it must be reset here or the
				// reloaded race would stay frozen.
				Time.timeScale = 1f;
				SingletonSoundClassScript.PlayMenu = true;
				Application.LoadLevel(Application.loadedLevelName);
			}
			//back to menu
			if(GUI.Button(new Rect (Screen.width * buttonPlacer, Screen.height - height, imageWidth, imageHeight), menuImage, GUIStyle.none))
			{
				Time.timeScale = 1f;
				SingletonSoundClassScript.PlayMenu = true;
				Application.LoadLevel("MainMenu");
			}
		}

		if(paused == true && InGameSettingScript.settingGUIpressed == true)
		{		
			GUI.DrawTexture ( new Rect (Screen.width/2 - textWidth/2, 0.5f, textWidth, textHeight), helpTextTexture);
			//resume
			if(GUI.Button(new Rect (Screen.width * 0.08f, Screen.height - height, imageWidth, imageHeight), resumeImage, GUIStyle.none))
			{
				// Same resume steps as the first layout. This is how the settings screen is
				// closed.
				paused = false;
				InGameSettingScript.settingGUIpressed = false;
				minimapOff = false;
				Time.timeScale = 1f;
				//start the game sounds
				SingletonSoundClassScript.PlayMenu = true;
				//put some delay here before calling compass and minimap script
				StartCoroutine(Delay());
				//disable screen time out
				Screen.sleepTimeout = SleepTimeout.NeverSleep;
			}
			//restart
			if(GUI.Button(new Rect (Screen.width/2 - imageWidth/2, Screen.height - height, imageWidth, imageHeight), restartImage, GUIStyle.none))
			{
				Time.timeScale = 1f;
				SingletonSoundClassScript.PlayMenu = true;
				Application.LoadLevel(Application.loadedLevelName);
			}
			//back to menu
			if(GUI.Button(new Rect (Screen.width * buttonPlacer, Screen.height - height, imageWidth, imageHeight), menuImage, GUIStyle.none))
			{
				Time.timeScale = 1f;
				SingletonSoundClassScript.PlayMenu = true;
				Application.LoadLevel("MainMenu");
			}
		}
	}
	
	//pause when application quits or when its on the background
	void OnApplicationPause(bool pause)
	{
		// The game pauses on going to the background only while
		// CarInstantiationScript.imageDisplayed is true.
		if (pause && CarInstantiationScript.imageDisplayed == true){
			pauseGame();
		}
	}
	
	void OnApplicationFocus(bool focusState) 
	{
	    if (!focusState && CarInstantiationScript.imageDisplayed == true)
			pauseGame();
	}
	
	/// <summary>
	/// This leaves settingGUIpressed unchanged, so a pause from here normally shows the first
	/// layout in OnGUI.
	/// </summary>
	void pauseGame()
	{
		minimapOff = true;
		Time.timeScale = 0f;
		paused = true;
		paused2 = true; //use this bool to prevent other scripts from firing touch events on GUI
		
		//enable screen time out
		Screen.sleepTimeout = SleepTimeout.SystemSetting;
	}

	/// <summary>
	/// Waits 0.025 seconds of scaled time after a resume before clearing paused2.
	/// </summary>
	IEnumerator Delay()
	{
		//0.025 seconds delay before clearing paused2 flag
		yield return new WaitForSeconds(0.025f);
		paused2 = false;
	}	
}

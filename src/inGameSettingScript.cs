/*
 * Opens an in-race settings screen from the "setting on" GUITexture, pausing the game through
 * PausingApplication's static flags and Time.timeScale. Update tracks presses on that button and
 * picks each option's texture from OptionScreenScript's static control, sound and music values.
 * OnGUI draws the overlay while settingGUIpressed is set and writes choices back to those statics,
 * saving only the control choice to PlayerPrefs under "Controls". Closing is left to
 * PausingApplication's resume button, which clears settingGUIpressed.
 */
using UnityEngine;

public class InGameSettingScript : MonoBehaviour {

	public Texture backButton;
	public Texture accelButton1;
	public Texture accelButton2;
	public Texture accelButtonFinal;
	public Texture joystickButton1;
	public Texture joystickButton2;
	public Texture joystickButtonFinal;
	public Texture sound1;
	public Texture sound2;
	public Texture soundFinal;
	public Texture music1;
	public Texture music2;
	public Texture musicFinal;
	public Texture transparentScreen;
	public Texture settingTextTexture;
	public Texture bgImage;
	/// <summary>
	/// PausingApplication.OnGUI reads this flag to choose its settings-screen layout.
	/// </summary>
	public static bool settingGUIpressed;
	public GUITexture settingGUI;
	public Texture settingsOn;
	public Texture settingsOff;
	
	private int imageWidth;
	private int imageHeight;
	public float buttonWidth;
	public float buttonHeight;
	public float transImageHeight;
	public float transImageWidth;
	public float height;
	public float textWidth;
	public float textHeight;

	/// <summary>
	/// The static flag is reset because its value survives scene loads. Sizes follow screen width
	/// brackets, and in every bracket the translucent panel is 75% of the screen; for example,
	/// 1280x720 gives a centred 960x540 panel.
	/// </summary>
	void Start () {
		settingGUI = GameObject.Find("setting on").guiTexture;
		settingGUIpressed = false;
		if(Screen.width <= 400){
			buttonWidth = 70f;
			buttonHeight = 70f;
			imageWidth = 64;
			imageHeight = 64;
			height = 20f;
			textWidth = 160f;
			textHeight = 30f;
			
			transImageHeight = Screen.height * 0.75f;
			transImageWidth = Screen.width * 0.75f;
		}
		else if(Screen.width <= 480){
			buttonWidth = 100f;
			buttonHeight = 100f;
			imageWidth = 64;
			imageHeight = 64;
			height = 20f;
			textWidth = 160f;
			textHeight = 30f;
				
			transImageHeight = Screen.height * 0.75f;
			transImageWidth = Screen.width * 0.75f;
		}
		else if(Screen.width <= 800)
		{
			buttonWidth = 128f;
			buttonHeight = 128f;
			imageWidth = 128;
			imageHeight = 128;
			height = 40f;
			textWidth = 200f;
			textHeight = 40f;
			
			transImageHeight = Screen.height * 0.75f;
			transImageWidth = Screen.width * 0.75f;
		}
		else
		{
			buttonWidth = 180f;
			buttonHeight = 180f;
			imageWidth = 128;
			imageHeight = 128;
			height = 40f;
			textWidth = 200f;
			textHeight = 40f;
			
			transImageHeight = Screen.height * 0.75f;
			transImageWidth = Screen.width * 0.75f;
		}
	}
	
	void Update () {

		//for buttons on GUIs
		if(Application.platform == RuntimePlatform.LinuxPlayer  || 
   		   Application.platform == RuntimePlatform.WindowsPlayer ||
   		   Application.platform == RuntimePlatform.OSXPlayer ||
   		   Application.platform == RuntimePlatform.WindowsEditor ||
   		   Application.platform == RuntimePlatform.WindowsWebPlayer ||
   		   Application.platform == RuntimePlatform.OSXWebPlayer )
		{
		    // On desktop, holding the mouse over the button shows settingsOn, and releasing it
		    // there opens the screen. Any release resets the texture to settingsOff.
		    if(Input.GetMouseButton(0) && settingGUI.HitTest(Input.mousePosition))
				settingGUI.texture = settingsOn;
		    if (Input.GetMouseButtonUp(0)) {
		        if(settingGUI.HitTest(Input.mousePosition))
				{
					settingGUIpressed = true;
					showStatsScreen();
				}
				settingGUI.texture = settingsOff;
		    }
		}

		if(Application.platform == RuntimePlatform.Android ||
		   Application.platform == RuntimePlatform.IPhonePlayer ||
		   Application.platform == RuntimePlatform.WP8Player)
		{
			if (Input.touchCount > 0  ) {
				Touch LastTouch = Input.GetTouch(0);
				if (LastTouch.phase == TouchPhase.Began ||
				    LastTouch.phase == TouchPhase.Stationary)
				{
					if(settingGUI.HitTest(LastTouch.position))
						settingGUI.texture = settingsOn;
				}
				// Unlike the desktop branch, this does not set settingGUIpressed first, but
				// showStatsScreen sets it itself, so both paths end in the same state.
				if (Input.GetMouseButtonUp(0)) {
					if(settingGUI.HitTest(LastTouch.position))
					{
						showStatsScreen();
					}
					settingGUI.texture = settingsOff;
				}
			}
		}	

		// The "2" texture goes to the currently selected option: joystickButton2 when GAMECONTROL
		// is 1, accelButton2 for any other value. Sound and music follow the same pairing with
		// sound2 and music2 when enabled.
		if(OptionScreenScript.GAMECONTROL == 1)
		{	
			joystickButtonFinal = joystickButton2;
			accelButtonFinal = accelButton1;
		}
		else{
			joystickButtonFinal = joystickButton1;
			accelButtonFinal = accelButton2;
		}
		
		if(OptionScreenScript.SOUND)
		{
			soundFinal = sound2;
		}
		else{
			soundFinal = sound1;
		}
		
		if(OptionScreenScript.MUSIC)
		{
			musicFinal = music2;
		}
		else{
			musicFinal = music1;
		}
	
	}
	
	void OnGUI() {
		
		if(settingGUIpressed)
		{
			GUI.DrawTexture ( new Rect (0, 0, Screen.width, Screen.height) , bgImage);
			GUI.DrawTexture ( new Rect (Screen.width * 0.5f - transImageWidth/2, Screen.height * 0.5f - transImageHeight/2, transImageWidth, transImageHeight) , transparentScreen);
			// The else-if chain handles at most one button per OnGUI pass. The control buttons
			// also assign their textures at once, so the change shows before the next Update.
			// Control buttons sit at x = width/5 and width - width/2.5 (160 and 480 on an 800-wide
			// screen), and the sound and music row sits two-thirds of the way down.
			if(GUI.Button(new Rect (Screen.width/5, Screen.height/4, buttonWidth, buttonHeight), accelButtonFinal, GUIStyle.none))
			{
				OptionScreenScript.GAMECONTROL = 0;
				accelButtonFinal = accelButton2;
				PlayerPrefs.SetInt ("Controls", OptionScreenScript.GAMECONTROL);
			}
			else if(GUI.Button(new Rect (Screen.width - Screen.width/2.5f, Screen.height/4, buttonWidth, buttonHeight), joystickButtonFinal, GUIStyle.none))
			{
				OptionScreenScript.GAMECONTROL = 1;
				joystickButtonFinal = joystickButton2;
				PlayerPrefs.SetInt ("Controls", OptionScreenScript.GAMECONTROL);
			}
			else if(GUI.Button(new Rect (Screen.width/5, Screen.height - Screen.height/3, buttonWidth, buttonWidth), soundFinal, GUIStyle.none))
			{
				OptionScreenScript.SOUND = !OptionScreenScript.SOUND;
			}
			else if(GUI.Button(new Rect (Screen.width - Screen.width/2.5f, Screen.height - Screen.height/3, buttonWidth, buttonWidth), musicFinal, GUIStyle.none))
			{
				OptionScreenScript.MUSIC = !OptionScreenScript.MUSIC;
			}
		}
	}
	
	/// <summary>
	/// Applies the same freeze as PausingApplication.pauseGame and also sets settingGUIpressed, so
	/// PausingApplication.OnGUI switches to its settings layout.
	/// </summary>
	void showStatsScreen()
	{
		PausingApplication.paused = true;
		PausingApplication.paused2 = true; //use this bool to prevent other scripts from firing touch events on GUI
		PausingApplication.minimapOff = true;
		settingGUIpressed = true;
		Time.timeScale = 0f;
		//enable screen time out
		Screen.sleepTimeout = SleepTimeout.SystemSetting;
	}
}

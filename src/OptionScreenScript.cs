/*
 * Runs the options screen. Start loads the control scheme from PlayerPrefs and shows the matching
 * tilt and button textures, along with the current sound and music toggles. Update applies a mouse
 * release, or the end of the first touch, to those controls. Tilt and button form a two-way choice
 * held in the static GAMECONTROL and saved under Controls. Sound and music flip static flags and
 * raise stop flags on SingletonSoundClassScript, while back and Escape return to MainMenu.
 */
using UnityEngine;

public class OptionScreenScript : MonoBehaviour
{

	// Private Variables
	private GUITexture tiltTexture;
	private GUITexture buttonTexture;
	private GUITexture soundTexture;
	private GUITexture musicTexture;
	private GUITexture backButton;


	// public Variables
	public Texture tilton;
	public Texture tiltOff;
	public Texture buttonOn;
	public Texture buttonOff;
	public Texture soundOn;
	public Texture soundOff;
	public Texture musicOn;
	public Texture MusicOff;
	public Texture backOn;
	public Texture backOff;
	public Texture tiltClicked;
	public Texture buttonClicked;
	public Texture soundClicked;
	public Texture musicClicked;


	/// <summary>
	/// 0 selects tilt and 1 selects buttons, as the texture choices in Start and Update show. It is
	/// static, so it keeps its value across scene loads.
	/// </summary>
	public static int GAMECONTROL;
	/// <summary>
	/// These start true and are never read from or written to PlayerPrefs, so they hold only for
	/// the running session.
	/// </summary>
	public static bool SOUND = true;
	public static bool MUSIC = true;

	void Start ()
	{
		tiltTexture=GameObject.Find("tiltTexture").guiTexture;
		buttonTexture=GameObject.Find ("buttonTexture").guiTexture;
		soundTexture=GameObject.Find("soundTexture").guiTexture;
		musicTexture=GameObject.Find("musicTexture").guiTexture;
		backButton=GameObject.Find("backButton").guiTexture;
		//Get the stored values from player prefs
		GAMECONTROL= PlayerPrefs.GetInt("Controls",0);
		tiltTexture.texture = GAMECONTROL==0 ? tilton : tiltOff;
		buttonTexture.texture = GAMECONTROL==0 ? buttonOff : buttonOn;


		soundTexture.texture = SOUND ? soundOn : soundOff;
		musicTexture.texture = MUSIC ? musicOn : MusicOff;
	}
	

	void Update ()
	{

		// Check the target platform if desktop or web (via mouse);
		if(Application.platform== RuntimePlatform.LinuxPlayer||Application.platform== RuntimePlatform.WindowsPlayer|| Application.platform== RuntimePlatform.OSXPlayer||Application.platform== RuntimePlatform.WindowsEditor|| Application.platform== RuntimePlatform.WindowsWebPlayer||Application.platform== RuntimePlatform.OSXWebPlayer)
		  {

			//on pressing back button
			if(Input.GetMouseButton(0) && backButton.HitTest(Input.mousePosition)==true)
			{
				backButton.texture=backOn;

			}
				if(Input.GetMouseButtonUp(0))
				{
				//on pressing tilt Button
				if(tiltTexture.HitTest(Input.mousePosition)==true)
				{
					// Tilt acts only when buttons are selected, so tapping the active choice again
					// changes nothing and writes nothing.
					if(GAMECONTROL==1)
					{
						GAMECONTROL=0;
						tiltTexture.texture=tilton;
						buttonTexture.texture=buttonOff;
						PlayerPrefs.SetInt("Controls",GAMECONTROL);
					}
				}
				//on pressing button
				 else if(buttonTexture.HitTest(Input.mousePosition)==true)
				{
					if(GAMECONTROL==0)
					{
						GAMECONTROL=1;
						tiltTexture.texture=tiltOff;
						buttonTexture.texture=buttonOn;
						PlayerPrefs.SetInt("Controls",GAMECONTROL);
					}
				}


					//on pressing sound button
				else if(soundTexture.HitTest(Input.mousePosition)==true)
					{
						SOUND = ! SOUND;
						soundTexture.texture = SOUND ? soundOn : soundOff;
						// The stop flag is raised on every toggle, whether sound turns on or off.
						SingletonSoundClassScript.SoundStop = true;
					}
					
					//on pressing music button
                else if(musicTexture.HitTest(Input.mousePosition)==true)
					{
						MUSIC = ! MUSIC;
						musicTexture.texture = MUSIC ? musicOn : MusicOff;
						SingletonSoundClassScript.MusicStop = true;
					}

				//on pressing back button
                if(backButton.HitTest(Input.mousePosition)==true)
				{
					// Reached even when one of the four buttons above matched, since the back test
					// sits outside their else-if chain.
					SingletonSoundClassScript.PlayMenu=true;
					Application.LoadLevel("MainMenu");
				}
				// Reset on every release so that a press which left the back button does not stay
				// shown as pressed.
				backButton.texture=backOff;
			}

		 }
	
		// Check the target platform if mobile (via touch);
	   if(Application.platform== RuntimePlatform.Android||Application.platform== RuntimePlatform.IPhonePlayer||Application.platform== RuntimePlatform.WP8Player)
	      {

			if(Input.touchCount > 0)
			{
				var touch=Input.GetTouch(0);  
				// On touch, only Began sets the pressed back texture, whereas the mouse path sets
				// it on every frame the button is held.
				if(touch.phase==TouchPhase.Began)
				{
					if(backButton.HitTest(touch.position)==true)
		{
			backButton.texture=backOn;
		}

				}
	         if(touch.phase==TouchPhase.Ended)
		 {
#region tiltbutton
	       //on pressing tilt Button
                if(tiltTexture.HitTest(touch.position)==true)
				{
					if(GAMECONTROL==1)
					{
						GAMECONTROL=0;
						tiltTexture.texture=tilton;
						buttonTexture.texture=buttonOff;
						PlayerPrefs.SetInt("Controls",GAMECONTROL);
					}
				}
				//on pressing button
				 else if(buttonTexture.HitTest(touch.position)==true)
				{
					if(GAMECONTROL==0)
					{
						GAMECONTROL=1;
						tiltTexture.texture=tiltOff;
						buttonTexture.texture=buttonOn;
						PlayerPrefs.SetInt("Controls",GAMECONTROL);
					}
				}
			

		//on pressing sound button
                else if(soundTexture.HitTest(touch.position)==true)
					{
						SOUND = ! SOUND;
						soundTexture.texture = SOUND ? soundOn : soundOff;
						SingletonSoundClassScript.SoundStop = true;
					}
					
					//on pressing music button
                else if(musicTexture.HitTest(touch.position)==true)
					{
						MUSIC = ! MUSIC;
						musicTexture.texture = MUSIC ? musicOn : MusicOff;
						SingletonSoundClassScript.MusicStop = true;
					}
				
				
				//on pressing back button
                if(backButton.HitTest(touch.position)==true)
				{
					SingletonSoundClassScript.PlayMenu=true;
					Application.LoadLevel("MainMenu");
				}
				backButton.texture=backOff;
            }	
			}
		}

#endregion

		// Escape skips PlayMenu, unlike the back button, and GetKey repeats the load on every
		// frame the key is held.
		if(Input.GetKey (KeyCode.Escape))
		{
			Application.LoadLevel("MainMenu");
		}
		
		}



	}		

/*
 * Drives the map selection screen. Start reads saved race results to decide which of three
 * lockable maps are open and shows their locked or unlocked art. Update turns a mouse release, or
 * the end of the first touch, over a map into a scene change. A chosen map stores its track name
 * in the static SelectedMap before loadingScene is loaded. The back button sets the menu-music
 * flag and loads MainMenu.
 */
using UnityEngine;

public class MapSelectionScript : MonoBehaviour
{

		//Private Variables
		private GUITexture moscowGUI;
		private GUITexture newYorkGUI;
		private GUITexture londonGUI;
		private GUITexture parisGUI;
		private GUITexture backButton;
		
		//Public Variables
		public Texture backOn;
		public Texture backOff;

		public Texture newYorkLocked;
		public Texture newyorkUnlocked;

		public Texture londonLocked;
		public Texture londonUnlocked;

		public Texture parisLocked;
		public Texture parisUnlocked;

		/// <summary>
		/// These unlock flags are cleared in Start and are only ever set to true by GetMapLockInfo.
		/// </summary>
		public bool NewYorkBool;
		public bool LondonBool;
		public bool ParisBool;
		public int map2Lock;
		public int map3Lock;
		public int map4Lock;
		/// <summary>
		/// Static, so the chosen track name outlives the scene change to loadingScene.
		/// </summary>
		public static string SelectedMap;
		
		
		void Start ()
		{
			moscowGUI = GameObject.Find("Moscow").guiTexture;
			newYorkGUI = GameObject.Find("NewYork").guiTexture;
			londonGUI = GameObject.Find("London").guiTexture;
			parisGUI = GameObject.Find("Paris").guiTexture;
			backButton = GameObject.Find("backButton").guiTexture;			
			
			
			NewYorkBool = false;
			LondonBool = false;
			ParisBool = false;
			// Must run after the flags are cleared and before the textures are picked, since the
			// branches below read the flags.
			GetMapLockInfo();
			if(NewYorkBool == true)
			{
				newYorkGUI.texture = newyorkUnlocked;			
			}
			else
			{
				newYorkGUI.texture = newYorkLocked;			
			}
			
			if(LondonBool == true)
			{
				londonGUI.texture = londonUnlocked;			
			}
			else
			{
				londonGUI.texture = londonLocked;			
			}
			
			if(ParisBool == true)
			{
				parisGUI.texture = parisUnlocked;			
			}
			else
			{
				parisGUI.texture = parisLocked;			
			}
		}
	
		void Update()
		{
				// Written every frame, so the value is already in place whenever this script
				// triggers a scene change.
				LoadingImGDisplayScript.previousLoadedLevel = Application.loadedLevelName;
				
			// Check the target platform if desktop or web (via mouse);
			if(Application.platform== RuntimePlatform.LinuxPlayer||Application.platform== RuntimePlatform.WindowsPlayer|| Application.platform== RuntimePlatform.OSXPlayer||Application.platform== RuntimePlatform.WindowsEditor|| Application.platform== RuntimePlatform.WindowsWebPlayer||Application.platform== RuntimePlatform.OSXWebPlayer)
			  {
				
				//on pressing back button
				if(Input.GetMouseButton(0) && backButton.HitTest(Input.mousePosition)==true)
				{
						backButton.texture = backOn;
				}

	// The else-if chain acts on at most one target per release and tests Moscow first, with no
	// unlock condition. A locked map that is hit falls through to the later tests.
	if(Input.GetMouseButtonUp(0))
				{
					if(moscowGUI.guiTexture.HitTest(Input.mousePosition)==true)
					{
						SelectedMap = "MoscowTrack";
						Application.LoadLevel("loadingScene");
					}
					else if(newYorkGUI.HitTest(Input.mousePosition)==true && NewYorkBool == true)
					{
						SelectedMap = "NewYorkTrack";
						Application.LoadLevel("loadingScene");
					}
					else if(londonGUI.HitTest(Input.mousePosition)==true && LondonBool == true)
					{
						SelectedMap = "LondonTrack";
						Application.LoadLevel("loadingScene");
					}
					else if(parisGUI.HitTest(Input.mousePosition)==true && ParisBool == true)
					{
						SelectedMap = "ParisTrack";
						Application.LoadLevel("loadingScene");
					}
					else if(backButton.HitTest(Input.mousePosition)==true)
					{
						SingletonSoundClassScript.PlayMenu=true;
						Application.LoadLevel("MainMenu");
					}
						// Runs on any release, so the back texture returns to normal even when the
						// press ended elsewhere.
						backButton.texture = backOff;
				}
			
			
		      }
				
			
			// Check the target platform if mobile (via touch);
		   if(Application.platform== RuntimePlatform.Android||Application.platform== RuntimePlatform.IPhonePlayer||Application.platform== RuntimePlatform.WP8Player)
		      {
				if(Input.touchCount > 0)
		        {
					var touch = Input.GetTouch(0);
					// Only the Began phase shows the pressed back texture, so a finger that slides
					// onto the button from elsewhere does not.
					if(touch.phase==TouchPhase.Began && backButton.HitTest (touch.position)==true)
					{
						backButton.texture = backOn;
					}
						
						if(touch.phase==TouchPhase.Ended)
					{
						if(moscowGUI.guiTexture.HitTest (touch.position)==true)
						{
						SelectedMap = "MoscowTrack";
						Application.LoadLevel("loadingScene");
						}
					else if(newYorkGUI.HitTest (touch.position)==true && NewYorkBool == true)
						{
						SelectedMap = "NewYorkTrack";
						Application.LoadLevel("loadingScene");
						}
						else if(londonGUI.HitTest (touch.position)==true && LondonBool == true)
						{
						SelectedMap = "LondonTrack";
						Application.LoadLevel("loadingScene");
						}
						else if(parisGUI.HitTest (touch.position)==true && ParisBool == true)
						{
						SelectedMap = "ParisTrack";
						Application.LoadLevel("loadingScene");
						}
					    else if(backButton.HitTest (touch.position)==true)
						{
						SingletonSoundClassScript.PlayMenu=true;
						Application.LoadLevel("MainMenu");
						}
							backButton.texture = backOff;
					}
				}
			}
		}

	
	private void GetMapLockInfo()
	{
		// Each sum adds five stored race results, and missing keys read as 0. The thresholds are
		// cumulative. If races 1 to 5 each store 5, map2Lock is 25 and New York opens. London then
		// needs the first ten races to total 50, and Paris needs all fifteen to total 75.
		map2Lock = PlayerPrefs.GetInt("Race1Won",0) + PlayerPrefs.GetInt("Race2Won",0) + PlayerPrefs.GetInt("Race3Won",0) + PlayerPrefs.GetInt("Race4Won",0) + PlayerPrefs.GetInt("Race5Won",0);
		map3Lock = PlayerPrefs.GetInt("Race6Won",0) + PlayerPrefs.GetInt("Race7Won",0) + PlayerPrefs.GetInt("Race8Won",0) + PlayerPrefs.GetInt("Race9Won",0) + PlayerPrefs.GetInt("Race10Won",0);
		map4Lock = PlayerPrefs.GetInt("Race11Won",0) + PlayerPrefs.GetInt("Race12Won",0) + PlayerPrefs.GetInt("Race13Won",0) + PlayerPrefs.GetInt("Race14Won",0) + PlayerPrefs.GetInt("Race15Won",0);
		
		if(map2Lock >= 25)
		{
			NewYorkBool = true;
		}
		if(map2Lock + map3Lock >= 50)
		{
			LondonBool = true;
		}
		if(map2Lock + map3Lock + map4Lock >= 75)
		{
			ParisBool = true;
		}
		
	}
}

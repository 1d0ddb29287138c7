using UnityEngine;

/// <summary>
/// Maps Escape, or the static BackButtonPressed flag, to the previous menu scene.
/// </summary>
public class BackButtonScript : MonoBehaviour
{
	public static bool BackButtonPressed;
	void Start ()
	{
		BackButtonPressed = false;	 
	}
	
	void Update ()
	{

		// BackButtonPressed lets other scripts ask for the same back navigation. It is cleared
		// before each load so one request is not handled twice.
		if(Input.GetKeyDown(KeyCode.Escape) || BackButtonPressed == true)
        {   
			// Scene names are compared exactly, including case. Scenes not listed here leave the
			// flag set.
			if( Application.loadedLevelName == "MainMenu"  ) {
				BackButtonPressed = false;	
				// Quit the application
				Application.Quit();
			}
			
			
			// if the current scene is MapSelection, go to MainMenu
			 else if( Application.loadedLevelName == "MapSelection"  ){
				BackButtonPressed = false;	
				Application.LoadLevel("MainMenu");
			}
			
			// if the current scene is RaceSelection, go to MapSelection
			 else if( Application.loadedLevelName == "raceSelection"  ){
				BackButtonPressed = false;		
				Application.LoadLevel("MapSelection");				
			}
			
			// if the current scene is carSelection, go to raceSelection
			 else if( Application.loadedLevelName == "carSelection"  ){
				BackButtonPressed = false;		
				Application.LoadLevel("raceSelection");					
			}
        }

	}
		
}

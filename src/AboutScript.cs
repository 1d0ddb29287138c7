/*
 * Handles the about screen's back control on every frame. It uses the mouse on the desktop, web
 * and Windows editor platforms, the first touch on mobile, and Escape on any platform. The button
 * shows the pressed texture while it is held. A release over it sets the menu-music flag and loads
 * MainMenu, and any release restores the normal texture.
 */
using UnityEngine;

public class AboutScript : MonoBehaviour
{

// Private Variables
	private GUITexture backButton;
	
	
	// Public Variables
	public Texture backUp;
	public Texture backDown;
	

	void Start ()
	{
		// The scene needs an active object named backButton that carries a GUITexture, or this
		// lookup fails.
		backButton = GameObject.Find("backButton").guiTexture;
	}
	
	void Update ()
	{
		// Check the target platform if desktop or web (via mouse);
		if(Application.platform== RuntimePlatform.LinuxPlayer||Application.platform== RuntimePlatform.WindowsPlayer|| Application.platform== RuntimePlatform.OSXPlayer||Application.platform== RuntimePlatform.WindowsEditor|| Application.platform== RuntimePlatform.WindowsWebPlayer||Application.platform== RuntimePlatform.OSXWebPlayer)
		  {
			
			
			// On pressing (Mouse) Back button
			if(Input.GetMouseButton(0) && backButton.HitTest(Input.mousePosition)==true)
			{
				backButton.texture = backDown;
			}
				
			if(Input.GetMouseButtonUp(0))	
			{
				 if(backButton.HitTest(Input.mousePosition)==true)
				{
					SingletonSoundClassScript.PlayMenu=true;
					Application.LoadLevel("MainMenu");
				}
				backButton.texture=backUp;

			}		
				
		}
			
			
		// Check the target platform if mobile (via touch);
	   if(Application.platform== RuntimePlatform.Android||Application.platform== RuntimePlatform.IPhonePlayer||Application.platform== RuntimePlatform.WP8Player)
	      {
				
				if(Input.touchCount > 0)
		        {
					var touch=Input.GetTouch(0);  
                    // Moved is not checked, so a sliding finger keeps whatever texture the button
                    // already shows until the touch ends.
                    if(touch.phase==TouchPhase.Began||touch.phase==TouchPhase.Stationary)
			          {
						if(backButton.HitTest(touch.position)==true)
						{
							backButton.texture = backDown;
						}
					} 
					
                    if(touch.phase==TouchPhase.Ended) 
					{  
				
						// on pressing (touch) back button
						if(backButton.HitTest(touch.position)==true)
						{
							SingletonSoundClassScript.PlayMenu=true;
							Application.LoadLevel("MainMenu");	
						}
						
						backButton.texture = backUp;
					}  
			    }
			}
			
			
		    // GetKey is true in every frame the key is held, and this path loads MainMenu without
		    // setting PlayMenu.
		    if(Input.GetKey (KeyCode.Escape))
		    {
			    Application.LoadLevel("MainMenu");
		    }
		
		
	}



}

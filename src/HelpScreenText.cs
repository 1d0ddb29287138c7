/*
 * Runs the help screen. Escape or the back button returns to the main menu, using mouse input on
 * desktop and editor platforms and the first touch on mobile ones, while the help text scrolls
 * left in a loop.
 */
using UnityEngine;

public class HelpScreenText : MonoBehaviour
{
    public Texture backOff;
    public Texture backOn;
    GUITexture backButton;
    public GUITexture text;
    public float initialXPos;
    public float finalXPos;
    public float posCal;
    Vector3 pos = Vector3.zero;

	// Use this for initialization
	void Start () 
    {
        backButton = GameObject.Find("backButton").guiTexture;
        text = GameObject.Find("text").guiTexture;
        initialXPos = 2.3f;
        finalXPos = -1.3f;
        posCal = text.transform.position.x;
        pos = Vector3.zero;
	}
	
	// Update is called once per frame
	void Update () 
    {

        if (Input.GetKey(KeyCode.Escape))
        {
            Application.LoadLevel("MainMenu");
        }
        
        if (Application.platform == RuntimePlatform.LinuxPlayer || Application.platform == RuntimePlatform.WindowsPlayer
        || Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsWebPlayer || Application.platform == RuntimePlatform.OSXWebPlayer)
        {

            // The button shows its pressed texture while the mouse is held over it. Any release
            // restores the normal texture, and a release over the button also sets the menu sound
            // flag and loads MainMenu.
            if (Input.GetMouseButton(0))
            {

                if (backButton.HitTest(Input.mousePosition))
                    backButton.texture = backOn;

            }
            if (Input.GetMouseButtonUp(0))
            {
                if (backButton.HitTest(Input.mousePosition))
                {
				    SingletonSoundClassScript.PlayMenu = true;
                    Application.LoadLevel("MainMenu");
                }
           backButton.texture = backOff;
            }
        }

        if (Application.platform == RuntimePlatform.IPhonePlayer
            || Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WP8Player)
        {

            if (Input.touchCount > 0)
            {
                Touch touch1 = Input.GetTouch(0);

                // Only the first touch is read. The pressed texture appears when the touch starts
                // on the button and is cleared when it ends anywhere.
                if (touch1.phase == TouchPhase.Began)
                {
                        if (backButton.HitTest(touch1.position))
                        { backButton.texture = backOn; }
                    
                }

                if (touch1.phase == TouchPhase.Ended)
                {
                        if (backButton.HitTest(touch1.position))
                        {  
						    SingletonSoundClassScript.PlayMenu = true;
                            Application.LoadLevel("MainMenu");
                        }
                        backButton.texture = backOff;
                }
                
            }
        }
        // The text moves left by 0.08 units per second and jumps back to 2.3 once it passes -1.3,
        // so one pass covers 3.6 units in 45 seconds. Start overwrites any inspector values for
        // the two limits.
        if (text.transform.position.x >= finalXPos)
        {
            posCal = text.transform.position.x;
            posCal = posCal - 0.08f * Time.deltaTime;
            pos = text.transform.position;
            pos.x = posCal;
            text.transform.position = pos;
        }
        else
        {
            pos = text.transform.position;
            pos.x = initialXPos;
            text.transform.position = pos;
        }
	}
}

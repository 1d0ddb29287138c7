/*
 * Drives the main menu built from five GUITexture buttons found by name at Start. Each frame it
 * reads the mouse on desktop and editor platforms, or the first touch on mobile ones. It shows a
 * pressed texture on the button under the pointer while it is held, and on release it runs that
 * button's action and restores all normal textures. Play goes through the loading scene, the
 * others load their own scenes or quit, and every action first sets the shared menu sound flag.
 */
using UnityEngine;

public class NewMenuScript : MonoBehaviour
{
    public GUITexture playButton;
    public GUITexture optionButton;
    public GUITexture helpButton;
    public GUITexture exitButton;
    public GUITexture aboutButton;
    public Texture playUpTex;
    public Texture playDownTex;
    public Texture optionUpTex;
    public Texture optionDownTex;
    public Texture helpUpTex;
    public Texture helpDownTex;
    public Texture exitUpTex;
    public Texture exitDownTex;
    public Texture aboutUpTex;
    public Texture aboutDownTex;
    // Use this for initialization
    void Start()
    {
        // These names must match the scene's objects exactly, and Start replaces any buttons
        // assigned in the inspector.
        playButton = GameObject.Find("PlayButton").guiTexture;
        optionButton = GameObject.Find("OptionButton").guiTexture;
        helpButton = GameObject.Find("HelpButton").guiTexture;
        exitButton = GameObject.Find("ExitButton").guiTexture;
        aboutButton = GameObject.Find("aboutButton").guiTexture;
    }
    // Update is called once per frame
    void Update()
    {
        if (Application.platform == RuntimePlatform.LinuxPlayer || Application.platform == RuntimePlatform.WindowsPlayer
         || Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.WindowsEditor
         || Application.platform == RuntimePlatform.WindowsWebPlayer || Application.platform == RuntimePlatform.OSXWebPlayer)
        {

            // The else-if chain picks at most one button, checked in the order play, option, help,
            // exit, about, so overlapping buttons favour the earlier one.
            if (Input.GetMouseButton(0))
            {
                // Menu start button
                if (playButton.HitTest(Input.mousePosition))
                    playButton.texture = playDownTex;
                else if (optionButton.HitTest(Input.mousePosition))
                    optionButton.texture = optionDownTex;
                else if (helpButton.HitTest(Input.mousePosition))
                    helpButton.texture = helpDownTex;
                // Menu Exit
                else if (exitButton.HitTest(Input.mousePosition))
                    exitButton.texture = exitDownTex;
                else if (aboutButton.HitTest(Input.mousePosition))
                    aboutButton.texture = aboutDownTex;

            }

            // GetMouseButtonUp is true only on the release frame, so each click fires one action.
            if (Input.GetMouseButtonUp(0))
            {
                // Menu start button
                if (playButton.HitTest(Input.mousePosition))
                {
				    SingletonSoundClassScript.PlayMenu = true;
                     // Storing the current level name lets the loading scene choose the scene that
                     // follows this one.
                     LoadingImGDisplayScript.previousLoadedLevel = (Application.loadedLevelName);
                     Application.LoadLevel("loadingScene"); 
                }
                else if (optionButton.HitTest(Input.mousePosition))
                {
				    SingletonSoundClassScript.PlayMenu = true;
                    Application.LoadLevel("optionScene");
                }
                else if (helpButton.HitTest(Input.mousePosition))
                {
				    SingletonSoundClassScript.PlayMenu = true;
                    Application.LoadLevel("HelpScene");
                }
                // Menu Exit
                else if (exitButton.HitTest(Input.mousePosition))
                {
				    SingletonSoundClassScript.PlayMenu = true;
                    Application.Quit();
                }
                else if (aboutButton.HitTest(Input.mousePosition))
                {
				    SingletonSoundClassScript.PlayMenu = true;
                    Application.LoadLevel("AboutScene");
                }
        // All five textures reset on any release, including one away from every button, so a press
        // dragged off a button is dropped without an action.
        playButton.texture = playUpTex;
        optionButton.texture = optionUpTex;
        helpButton.texture = helpUpTex;
        exitButton.texture = exitUpTex;
        aboutButton.texture = aboutUpTex;
            }
        }
        // Mobile platforms read touches instead of the mouse, and a platform in neither list gets
        // no menu input.
        if (Application.platform == RuntimePlatform.IPhonePlayer
        || Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WP8Player)
        {

            if (Input.touchCount > 0)
            {
                Touch touch1 = Input.GetTouch(0);
                // Stationary is included so a finger held still keeps its button pressed; a touch
                // in the Moved phase leaves the textures as they are.
                if (touch1.phase == TouchPhase.Began || touch1.phase == TouchPhase.Stationary)
                {

                    if (playButton.HitTest(touch1.position))
                    {
                        playButton.texture = playDownTex;
                    }
                    else if (optionButton.HitTest(touch1.position))
                    {
                        optionButton.texture = optionDownTex;
                    }
                    else if (helpButton.HitTest(touch1.position))
                    {
                        helpButton.texture = helpDownTex;
                    }
                    // Menu Exit
                    else if (exitButton.HitTest(touch1.position))
                    {
                        exitButton.texture = exitDownTex;
                    }
                    else if (aboutButton.HitTest(touch1.position))
                    {
                        aboutButton.texture = aboutDownTex;
                    }
                }
                // The action runs for the button under the point where the touch lifts, which need
                // not be the button where it began.
                if (touch1.phase == TouchPhase.Ended)
                {

                    // Menu start button
                    if (playButton.HitTest(touch1.position))
                    {
                    
				        SingletonSoundClassScript.PlayMenu = true;
                         LoadingImGDisplayScript.previousLoadedLevel = (Application.loadedLevelName);
                        Application.LoadLevel("loadingScene");
                    }
                    else if (optionButton.HitTest(touch1.position))
                    {
				        SingletonSoundClassScript.PlayMenu = true;
                        Application.LoadLevel("optionScene");
                    }
                    else if (helpButton.HitTest(touch1.position))
                    {
				        SingletonSoundClassScript.PlayMenu = true;
                        Application.LoadLevel("HelpScene");
                    }
                    // Menu Exit
                    else if (exitButton.HitTest(touch1.position))
                    {
				        SingletonSoundClassScript.PlayMenu = true;
                        Application.Quit();
                    }
                    else if (aboutButton.HitTest(touch1.position))
                    {
				        SingletonSoundClassScript.PlayMenu = true;
                        Application.LoadLevel("AboutScene");
                    }
                    // Same reset as on the mouse path, done on every touch end.
                    playButton.texture = playUpTex;
                    optionButton.texture = optionUpTex;
                    helpButton.texture = helpUpTex;
                    exitButton.texture = exitUpTex;
                    aboutButton.texture = aboutUpTex;
                }
            }
        }

    }
}

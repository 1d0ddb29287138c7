using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DisplayingLogo : MonoBehaviour {

    public Texture alverenLogo;
    public Texture splashScreen;
    bool showSplashScreen;
    // Use this for initialization
    void Start()
    {
        showSplashScreen = false;
    }

    /// <summary>
    /// OnGUI runs several times per frame and starts a new coroutine each time. The first one still
    /// swaps the logo for the splash screen after 2 seconds and loads MainMenu after 4.
    /// </summary>
    void OnGUI()
    {
        if(!showSplashScreen)
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), alverenLogo);
        else
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), splashScreen);
        StartCoroutine(DisplayImage());
    }

    IEnumerator DisplayImage()
    {
        yield return new WaitForSeconds(2);
        showSplashScreen = true;
        yield return new WaitForSeconds(2);
        Application.LoadLevel("MainMenu");
    }
}

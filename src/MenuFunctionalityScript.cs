/*
 * Draws an immediate-mode main menu with a full-screen background, a centred new-game button that
 * goes to the loading scene, and an exit button directly below it.
 */
using UnityEngine;

public class MenuFunctionalityScript : MonoBehaviour {

    public Texture newGameImg;
    public Texture exitGameImg;
    public Texture backGroundImg;
    int imageWidth;
    int imageHeight;
	// Use this for initialization
	void Start () {

        // Button size steps with screen width: up to 480 gives 64x32, up to 800 gives 128x64, and
        // anything wider gives 256x64.
        if (Screen.width <= 480)
        {
            imageWidth = 64;
            imageHeight = 32;
        }
        else if(Screen.width <= 800)
        {
            imageWidth = 128;
            imageHeight = 64;
        }
        else
        {
            imageWidth = 256;
            imageHeight = 64;
        }


	}
	
	void OnGUI () {

        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), backGroundImg);
        if (GUI.Button(new Rect(Screen.width / 2 - imageWidth/ 2, Screen.height / 2 - imageHeight/ 2, imageWidth, imageHeight), newGameImg,GUIStyle.none))
        {
            // The loading scene reads this name to decide which scene comes next.
            LoadingImGDisplayScript.previousLoadedLevel = (Application.loadedLevelName);
            Application.LoadLevel("loadingScene");
        }

        else if (GUI.Button(new Rect(Screen.width / 2 - imageWidth/ 2, Screen.height / 2 + imageHeight / 2, imageWidth, imageHeight), exitGameImg,GUIStyle.none))
            {
            Application.Quit();
            }
	}
}

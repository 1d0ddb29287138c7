/*
 * Moves a loading bar in steps and, once it reaches endingPoint, loads the scene that follows
 * previousLoadedLevel. The menus set previousLoadedLevel before they load this scene.
 */
using UnityEngine;

public class LoadingImGDisplayScript : MonoBehaviour {

    public Texture loadingImage;
    public static string previousLoadedLevel = null;
    public static int levelToBeLoaded;
    public GUITexture loadingBar;
    public float startingPoint;
    public float endingPoint;
    public Vector3 position;
    public float timer;
    public float timeCounter;
    public float ratio;
    // Use this for initialization
    void Start()
    {
        timer = 0;
        loadingBar = GameObject.Find("bar").guiTexture;
        // One fifth of the span, so a bar starting at startingPoint needs five steps to reach the
        // end. For a span from 0 to 1, each step adds 0.2.
        ratio = (endingPoint - startingPoint)/5 ;
    }

    // Update is called once per frame
    void Update()
    {
        // The timer grows by 0.1 per frame, not per second, so the step rate follows the frame
        // rate.
        timer = timer + 0.1f;
        if (timer >= timeCounter)
        {
            position = loadingBar.transform.position;
            position.x = position.x + ratio;
            loadingBar.transform.position = position;
            if (position.x >= endingPoint)
                loadNextScene();
            timer = 0;
        }

    }

    void loadNextScene()
    {
        // If previousLoadedLevel matches none of these names, nothing loads and the bar keeps
        // stepping past the end.
        if (previousLoadedLevel == "MainMenu")
        { 
            Application.LoadLevel("MapSelection");
        }
        if (previousLoadedLevel == "MapSelection")
        {
            Application.LoadLevel("raceSelection");
        }
        if (previousLoadedLevel == "raceSelection")
        {
            Application.LoadLevel("carSelection");
        }
        if (previousLoadedLevel == "carSelection")
        {             
            Application.LoadLevel(MapSelectionScript.SelectedMap);
        }
    }
}

/*
 * Spawns the selected player car and, for Normal, Elimination and Drag races, the AI cars. It
 * keeps the camera and race scripts switched off until that is done: Awake disables them and
 * creates the cars, then Start launches a coroutine that turns the scripts back on in stages.
 * OnGUI covers the screen with bgImage until two seconds into that coroutine.
 */
using UnityEngine;
using System.Collections;

public class CarInstantiationScript : MonoBehaviour
{
    /// <summary>
    /// Index into cars, copied from CarSelectionScript.carNo in Awake, so that value has to be a
    /// valid index into cars.
    /// </summary>
    int carPointer;
	public Transform carInstantiationPosition;
	public GameObject [] cars;
	public GameObject [] aiCars;
	public Transform [] aiCarDragPos;
	public Transform[] aiCarPos;
    public Texture bgImage;
    public GameObject cameraObject;
    /// <summary>
    /// Static fields outlive a scene load, so Awake resets this to false each time; it turns true
    /// three seconds after Start.
    /// </summary>
    public static bool imageDisplayed = false;
    bool displayLoadingImage = true;
	
	void Awake()
	{
        cameraObject = GameObject.FindGameObjectWithTag("MainCamera");
        cameraObject.GetComponent<CameraFollowScript>().enabled = false;
        cameraObject.GetComponent<PausingApplication>().enabled = false;
        cameraObject.GetComponent<InGameSettingScript>().enabled = false;
        // The minimap to switch off is chosen by level name: LondonTrack and MoscowTrack have
        // their own component, and any other level uses MiniMapScript.
        if (Application.loadedLevelName == "LondonTrack")
        {
            cameraObject.GetComponent<LondonMinimap>().enabled = false;
        }
        else if (Application.loadedLevelName == "MoscowTrack")
        {
            cameraObject.GetComponent<MoscowMinimapScript>().enabled = false;
        }
        else
        {
            cameraObject.GetComponent<MiniMapScript>().enabled = false;
        }
        GetComponent<RaceStartScript>().enabled = false;
        GetComponent<BrakeAndNitrousGUIScript>().enabled = false;
        
		carPointer = CarSelectionScript.carNo;
		imageDisplayed = false;

		carInstantiationPosition= GameObject.Find("CarInstantiationPosition").transform;
		
		Instantiate(cars[carPointer],carInstantiationPosition.position,carInstantiationPosition.rotation);
		// Race types are matched by exact string, so any other value spawns only the player car.
		if( RaceTypeSelection.raceType == "Normal" || RaceTypeSelection.raceType == "Elimination" || RaceTypeSelection.raceType == "Drag" )
		{
			CreateAICars();
		}
		
	}
	void CreateAICars()
	{
		// aiCarPos and aiCarDragPos must be at least as long as aiCars. Drag races take the drag
		// grid, the others the normal one.
		Transform[] grid = RaceTypeSelection.raceType == "Drag" ? aiCarDragPos : aiCarPos;
		// One AI car is spawned for each aiCars entry, at the grid transform with the same index.
		for(int i=0;i<aiCars.Length;i++)
		{
			Instantiate(aiCars[i],grid[i].position,grid[i].rotation);
			
		}
	}
	void Start()
	{
        StartCoroutine(EnableAllScripts());
	}
	void OnGUI()
	{
        if (displayLoadingImage)
        {
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), bgImage);
        }
    }
    /// <summary>
    /// Started from Start, so it runs after Awake has spawned the cars. Camera follow, minimap,
    /// brake and nitrous GUI and race start come back at once. Pausing and in-game settings stay
    /// off until three seconds in, and the music is flagged to start at that point too.
    /// </summary>
    IEnumerator EnableAllScripts()
    {
        cameraObject.GetComponent<CameraFollowScript>().enabled = true;
        if (Application.loadedLevelName == "LondonTrack")
        {
            cameraObject.GetComponent<LondonMinimap>().enabled = true;
        }
        else if (Application.loadedLevelName == "MoscowTrack")
        {
            cameraObject.GetComponent<MoscowMinimapScript>().enabled = true;
        }
        else
        {
            cameraObject.GetComponent<MiniMapScript>().enabled = true;
        }
        GetComponent<BrakeAndNitrousGUIScript>().enabled = true;
        GetComponent<RaceStartScript>().enabled = true;
        yield return new WaitForSeconds(2.0f);
        displayLoadingImage = false;
        yield return new WaitForSeconds(1.0f);
        imageDisplayed = true;
        cameraObject.GetComponent<PausingApplication>().enabled = true;
		cameraObject.GetComponent<InGameSettingScript>().enabled = true;
		SingletonSoundClassScript.startMusic = true;
    }
}

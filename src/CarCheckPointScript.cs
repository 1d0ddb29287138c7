/*
 * Tracks the player car's race progress and ends the race. Start builds the ordered checkpoint
 * list that CheckpointScript and SurvivalCheckpointScript compare against, and those trigger
 * scripts advance the static currentCheckpoint and currentLap and this instance's
 * checkpointCounter. Update turns that progress into the lap label and the running time. Once the
 * lap limit, an elimination or the survival counter ends the race, it records the rank once and
 * runs the coroutine that disables the minimap and the car and then loads the reward scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CarCheckPointScript : MonoBehaviour
{
    public Transform[] checkPointArray;
    /// <summary>
    /// Static so the checkpoint trigger scripts can advance it. Statics keep their values across
    /// scene loads, which is why Awake and Start reset it.
    /// </summary>
    public static int currentLap=0;
	public static Vector3 startPos;
	public GUIText laps;
    public int lapCount;
    public int checkpointCounter;
    public int rankOfCar;
    public float raceStartTime;
    public float raceEndTime;
    public int rankAtRaceEnd;
	public GUIText playerTimeText;
    GameObject cameraObject;
    float playerRaceTime;
    public static float playerTime;
    public GUITexture raceOverTexture;

    private bool executeOnlyOnce = true;

    public static int currentCheckpoint = 0;

    void Awake()
    {
        currentLap = 0;
        laps = GameObject.Find("lapText").guiText;
        raceOverTexture = GameObject.Find("raceoverTexture").guiTexture;
        raceOverTexture.guiTexture.enabled = false;
        currentCheckpoint = 0;
        if (RaceTypeSelection.raceType == "Drag")
            lapCount = 1;
    }


	void Start()
	{
	    GetCheckpoints();
		laps = GameObject.Find("lapText").guiText;
		startPos = transform.position;
        currentLap = 0;
        checkpointCounter = 0;
        lapCount = StartingDifferentRace.noOfLaps;
		laps.guiText.text = "" + currentLap+"/"+lapCount;
		loadTimeTrailItems();
		cameraObject =  GameObject.FindGameObjectWithTag("MainCamera");
        // Set before the first Update so that a survival counter left at 0 by an earlier race does
        // not meet the end condition at once.
        SurvivalRaceScript.counter = 10;
        CarRespwanScript.NoofCheckPoints = checkPointArray.Length;
	}
	
	void GetCheckpoints()
	{
        GameObject checkPointObjectTemp;
        if (RaceTypeSelection.raceType == "Survival")
        {
           checkPointArray = new Transform[GameObject.FindGameObjectsWithTag("SurvivalCheckpoints").Length];
           checkPointObjectTemp = GameObject.Find("SurvivalCheckpoint");
        }
        else
        { 
           checkPointArray = new Transform[GameObject.FindGameObjectsWithTag("CheckPoints").Length];
           checkPointObjectTemp = GameObject.Find("checkpoints");
        }
        Transform[] checkPointTransformTemp = new Transform[checkPointArray.Length];
        // GetComponentsInChildren also returns the parent's own Transform, and the loop skips it.
        // The array therefore holds only the children, in hierarchy order, which is the order the
        // triggers must be passed.
        checkPointTransformTemp = checkPointObjectTemp.GetComponentsInChildren<Transform>();
        int counter = 0;
		
        foreach(Transform checkpoint in checkPointTransformTemp)
        {
			if(checkpoint != checkPointObjectTemp.transform)
			{
                checkPointArray[counter] = checkpoint;
                counter++;
			}
			
        }


    }
	
	void loadTimeTrailItems()
	{
		playerTimeText = GameObject.Find("playerTimeText").guiText;
	}
	
    void Update()
    {
        // Refreshed every frame while checkpointCounter is 1, so the clock effectively starts from
        // the last frame before the second checkpoint is reached.
        if (checkpointCounter == 1)
            raceStartTime = Time.time;

		laps.guiText.text = "" + currentLap+"/"+lapCount;
        if (currentLap > AfterRAceRankingsScript.noOfLaps || EliminationRaceManager.PlayerEliminated || SurvivalRaceScript.counter <= 0)
        {
            laps.guiText.text = "" + lapCount+"/"+lapCount;
            // Guards the result recording so the rank and reward flags are written once, even
            // though this branch runs every frame after the race ends.
            if (executeOnlyOnce)
            {
                raceEndTime = Time.time - raceStartTime;
                rankAtRaceEnd = transform.GetComponent<CarRankingScript>().rank;
                if (RaceTypeSelection.raceType != "TimeTrail")
                {
                    RewardingPlayerWithMoneyScript.playerRankAtEnd = rankAtRaceEnd;
                    DisplayingRanksAfterRAce.playerCarRank = rankAtRaceEnd;
                }
                RewardingPlayerWithMoneyScript.playerFinishedRace = true;
                executeOnlyOnce = false;
            }

            StartCoroutine(disableMovementScript());
        }

		if(checkpointCounter >= 1 && currentLap <= AfterRAceRankingsScript.noOfLaps)
		{
			playerRaceTime = Time.time - raceStartTime;
			// Shows minutes.seconds.hundredths. For example, 75.25 s gives 1 minute; 75.25 % 60 =
			// 15.25, floored to 15; and 0.25 * 100 = 25, so the text is "1.15.25".
			playerTimeText.guiText.text = "" + Mathf.Floor(playerRaceTime / 60) + "." + Mathf.Floor((playerRaceTime > 60) ? (playerRaceTime % 60) : playerRaceTime) + "." + Mathf.Floor((playerRaceTime - Mathf.Floor(playerRaceTime)) * 100);
		}

		playerTime = Time.time - raceStartTime;
    }
	
	void LateUpdate()
	{
		
	}
	
	IEnumerator disableMovementScript()
	{
	    AfterRAceRankingsScript.playerCompletedRace = true;
        if (Application.loadedLevelName == "LondonTrack")
            cameraObject.GetComponent<LondonMinimap>().enabled = false;
        else if (Application.loadedLevelName == "MoscowTrack")
            cameraObject.GetComponent<MoscowMinimapScript>().enabled = false;
        else
            cameraObject.GetComponent<MiniMapScript>().enabled = false;
        raceOverTexture.guiTexture.enabled = true;
	    // The race-over image stays up for two seconds before the car stops and the reward scene
	    // loads.
	    yield return new WaitForSeconds(2);
        transform.GetComponent<CarMovement>().enabled = false;
	    DisplayingRanksAfterRAce.raceCompleted = true;
        Application.LoadLevel("rewardScene");
    }
}

/*
 * In race types other than Time Trail and Survival, copies the car's checkpoint count from its
 * checkpoint script each frame and measures the straight-line distance to its next checkpoint. The
 * rank field is written by other code; here it is only displayed for the player.
 */
using UnityEngine;

public class CarRankingScript : MonoBehaviour {

	public int checkpointCounter;
	public int rank;
	public GUIText ranking;
	public int noOfCars;
	public float distanceFromNextCheckpoint;
	public Transform carPosition;

	private int executeOnlyOnce=1;

	// Use this for initialization
	void Start () {
		checkpointCounter=0;
		distanceFromNextCheckpoint=0;
		carPosition=transform;
		if(gameObject.tag=="PlayerCar"){
			ranking=GameObject.Find("playerRanking").guiText;
			noOfCars=GameObject.FindGameObjectsWithTag("AICar").Length+1;
		
		}
	}
	
	// Update is called once per frame
	void Update () { 

		if(RaceTypeSelection.raceType!="TimeTrail" && RaceTypeSelection.raceType!="Survival"){
		if(gameObject.tag=="PlayerCar"){
			// The count is redone every frame because EliminationRaceManager untags removed AI
			// cars, so the total shrinks as cars drop out.
			noOfCars=GameObject.FindGameObjectsWithTag("AICar").Length+1;
			checkpointCounter=transform.GetComponent<CarCheckPointScript>().checkpointCounter;
			// The player's next-checkpoint index is a static on CarCheckPointScript, while AI cars
			// read their own instance index.
			distanceFromNextCheckpoint= Vector3.Distance(transform.position,transform.GetComponent<CarCheckPointScript>().checkPointArray[CarCheckPointScript.currentCheckpoint].transform.position);
		    ranking.text=""+rank+"/"+noOfCars;
		}
		else {
			checkpointCounter=transform.GetComponent<AICarCheckpointScript>().checkpointCounter;
			distanceFromNextCheckpoint=Vector3.Distance(transform.position,transform.GetComponent<AICarCheckpointScript>().checkpointArray[transform.GetComponent<AICarCheckpointScript>().currentCheckPoint].position);
		}
		}
		else if(gameObject.tag=="PlayerCar"){
			// Time Trail and Survival show no position, so the player's label is blanked.
			ranking.text=string.Empty;
		}
	
	}
}

/*
 * Watches a car's progress toward its next checkpoint and puts it back at the previous checkpoint
 * when it stalls, when it is going the wrong way, or when it rises 2.5 above its starting height.
 * Update compares the distance to CarCheckPointScript's current checkpoint with a snapshot of
 * distance and checkpoint that is refreshed every 3 seconds, or every 0.5 seconds while backing
 * up. The stall and wrong-way checks each run on their own timer, and both timers are longer in
 * Survival races. respwan sets the static CARRESPWANED and INITIALSPEED flags for other scripts,
 * and CarMovement consumes INITIALSPEED.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CarRespwanScript : MonoBehaviour
{
	/// <summary>
	/// These shared values are refreshed on every Update, even while paused.
	/// </summary>
	public static float distanceFromNextCheckpoint;
	public static int CurrentCheckpoint;
	public static int NoofCheckPoints;
	public static bool CARRESPWANED;
	public static bool INITIALSPEED;
	
	
	public GUIText wrongWayText;
	private int lastCheckpoint;
	private float preivousDistance;
	private float timeLimit ;
	private float updateTimeLimit ;
	private float WrongWayTimrlimit;
	private float WrongWayTimeCounter;
	private float timeCounter;
	private float updateTimeCounter ;
	private Vector3 checkingReverseSpeed ;
	private GameObject mainCamera;
	private float initailCarHeight;
	
	// Use this for initialization
	void Start ()
	{
		wrongWayText = GameObject.Find ("WrongWay").guiText;
		wrongWayText.guiText.enabled = false;
		distanceFromNextCheckpoint = 0f;
		CurrentCheckpoint = 0;
		
		NoofCheckPoints = transform.GetComponent<CarCheckPointScript>().checkPointArray.Length;
		// The first snapshot is the distance at the start, so the wrong-way check that comes before
		// the first refresh compares with it.
		preivousDistance = Vector3.Distance(transform.position, transform.GetComponent<CarCheckPointScript>().checkPointArray[0].transform.position);
	
		timeCounter = 0;
		
		if(RaceTypeSelection.raceType == "Survival")
		{
			timeLimit = 30f;
			WrongWayTimeCounter =0f;
			WrongWayTimrlimit = 30f;
		}
		else
		{
			timeLimit = 6f;
			WrongWayTimeCounter =0f;
			WrongWayTimrlimit = 2.5f;
		}
		
		updateTimeLimit = 3f;
		updateTimeCounter = 0;
		CARRESPWANED = false;
		
		mainCamera = GameObject.Find ("Main Camera");
		
		initailCarHeight = transform.position.y;
	}
	
	// Update is called once per frame
	void Update ()
	{
	    distanceFromNextCheckpoint = Vector3.Distance(transform.position,transform.GetComponent<CarCheckPointScript>().checkPointArray[CarCheckPointScript.currentCheckpoint].transform.position);
		CurrentCheckpoint = CarCheckPointScript.currentCheckpoint;
		checkingReverseSpeed = transform.InverseTransformDirection(rigidbody.velocity);
		
		if(!PausingApplication.paused)
		{
			timeCounter += Time.deltaTime;
			updateTimeCounter += Time.deltaTime;
			WrongWayTimeCounter += Time.deltaTime;
			
			if(timeCounter >= timeLimit)
			{
				// A stall means the distance shrank by 5 or less, the checkpoint is unchanged, and
				// forward speed is strictly between 0 and 8. A car at exactly zero forward speed,
				// or one backing up, fails this test.
				if(preivousDistance - distanceFromNextCheckpoint <=5 && CurrentCheckpoint == lastCheckpoint && checkingReverseSpeed.z < 8 && checkingReverseSpeed.z > 0
					&& !RespwanEffect.Respawning )
				{
					respwan();	
				}
				
				timeCounter = 0f;
			}
			if(WrongWayTimeCounter >= WrongWayTimrlimit)
			{
				// Wrong way means the distance grew by more than 30 with no checkpoint change. The
				// text shows, and waitforSomeTime respawns the car 2 seconds later.
				if(distanceFromNextCheckpoint > preivousDistance + 30f && CurrentCheckpoint == lastCheckpoint && !RespwanEffect.Respawning)
				{
					wrongWayText.guiText.enabled = true;
					StartCoroutine(waitforSomeTime());
				}
				else
				{
					wrongWayText.guiText.enabled = false;
				}
				
				WrongWayTimeCounter = 0f;
			}
			
			if(checkingReverseSpeed.z < 0)
			{
				updateTimeLimit = 0.5f;
			}
			else
			{
			    updateTimeLimit = 3f;
			}
			if(updateTimeCounter >= updateTimeLimit)
			{
				preivousDistance = distanceFromNextCheckpoint;
				lastCheckpoint = CurrentCheckpoint;
				updateTimeCounter = 0;
			}
			
			// Rising 2.5 above the start height respawns the car at once, without waiting on a
			// timer.
			if(transform.position.y >= initailCarHeight + 2.5f)
			{
				respwan();
			}
			
		}
	}
	
	/// <summary>
	/// The car keeps its own height. Checkpoint 0 on lap 0 uses checkpoint 0 itself, checkpoint 0
	/// on a later lap wraps to the last checkpoint, and any other checkpoint uses the one before
	/// it. For example, with 8 checkpoints and current 0 on lap 2, index 7 is used.
	/// </summary>
	void respwan()
	{
		Vector3 position = transform.position;
		Quaternion rotation;
		
		if(CurrentCheckpoint == 0 && CarCheckPointScript.currentLap == 0)
		{
			position.x = transform.GetComponent<CarCheckPointScript>().checkPointArray[CurrentCheckpoint].transform.position.x;
			position.z = transform.GetComponent<CarCheckPointScript>().checkPointArray[CurrentCheckpoint].transform.position.z;
			
			rotation = transform.GetComponent<CarCheckPointScript>().checkPointArray[CurrentCheckpoint].transform.rotation;
		}
		else if(CurrentCheckpoint == 0)
		{
			position.x = transform.GetComponent<CarCheckPointScript>().checkPointArray[NoofCheckPoints-1].transform.position.x;
			position.z = transform.GetComponent<CarCheckPointScript>().checkPointArray[NoofCheckPoints-1].transform.position.z;
			
			rotation = transform.GetComponent<CarCheckPointScript>().checkPointArray[NoofCheckPoints-1].transform.rotation;
		}
		else
		{
			position.x = transform.GetComponent<CarCheckPointScript>().checkPointArray[CurrentCheckpoint-1].transform.position.x;
			position.z = transform.GetComponent<CarCheckPointScript>().checkPointArray[CurrentCheckpoint-1].transform.position.z;
			
			rotation = transform.GetComponent<CarCheckPointScript>().checkPointArray[CurrentCheckpoint-1].transform.rotation;
	
		}
		
		transform.position = position;
		transform.rotation =rotation;
		// The counters restart, so the next checks wait a full period.
		timeCounter = 0;
		updateTimeCounter = 0;
		WrongWayTimeCounter = 0;
		
		
		mainCamera.transform.position = transform.position + new Vector3 (-10,0,0);
		mainCamera.transform.rotation = Quaternion.Euler(Vector3.zero);
		CARRESPWANED = true;
		INITIALSPEED = true;
	}	 
	
	IEnumerator waitforSomeTime()
	{
		yield return new WaitForSeconds(2f);

		respwan();
		wrongWayText.guiText.enabled = false;
	}
}

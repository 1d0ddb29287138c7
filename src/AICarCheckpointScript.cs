using UnityEngine;
/// <summary>
/// Builds the AI car's checkpoint list from the children of the "checkpoints" object and records
/// its finish time once the player completes the race.
/// </summary>
public class AICarCheckpointScript : MonoBehaviour
{
		public Transform[] checkpointArray;
		public int checkpointCounter;
		public int lapCounter;
		public int currentCheckPoint;
		private bool executeOnlyOnce = true;
		public float raceStartTime;
		public float raceEndTime;
		public int rankAtEnd;
	
		void Start ()
		{
				checkpointCounter = 0;
				lapCounter = 0;
				currentCheckPoint = 0;
				GetCheckpoints ();
		}
		void GetCheckpoints ()
		{
				checkpointArray = new Transform[GameObject.FindGameObjectsWithTag ("CheckPoints").Length];
				GameObject go = GameObject.Find ("checkpoints");
				Transform[] allChildren = new Transform[checkpointArray.Length];
				// The child order sets the checkpoint order; the parent is skipped. There must be
				// at least as many CheckPoints-tagged objects as children, or writing the array
				// goes out of range.
				allChildren = go.GetComponentsInChildren<Transform> ();
				int i = 0;
				foreach (Transform child in allChildren) {
						if (child != go.transform) {
								checkpointArray [i] = child;
								i++;
						}
			
				}
		 
		 
		}
		void Update ()
		{

				// As for the player's car, the start time is reset while exactly one checkpoint has
				// been passed, so timing starts when the second checkpoint is reached.
				if (checkpointCounter == 1) {
						raceStartTime = Time.time;
				}
				// Recorded only once, at the moment the player finishes, whether or not this car
				// has finished.
				if(AfterRAceRankingsScript.playerCompletedRace && executeOnlyOnce){
				raceEndTime = Time.time - raceStartTime;
				rankAtEnd = this.transform.GetComponent<CarRankingScript> ().rank;
				executeOnlyOnce=false;
				}
		}
}

/*
 * Advances the player's shared checkpoint and lap statics on CarCheckPointScript when the player
 * car enters this trigger, but only if this is the checkpoint expected next. In elimination races
 * it asks the manager to check ranks each time a new lap starts after the first. It switches
 * itself off in survival races, where SurvivalCheckpointScript does this job.
 */
using UnityEngine;

public class CheckpointScript : MonoBehaviour
{

    public static GameObject playerCar = null;
    public EliminationRaceManager eliminationManager;
    // Use this for initialization
    void Start()
    {
        playerCar = GameObject.FindWithTag("PlayerCar");
        eliminationManager = new EliminationRaceManager();
        if (RaceTypeSelection.raceType == "Survival")
            gameObject.SetActive(false);
    }

    void OnTriggerEnter(Collider other)
    {
        if (!other.CompareTag("PlayerCar"))
            return;

        if (transform == playerCar.GetComponent<CarCheckPointScript>().checkPointArray[CarCheckPointScript.currentCheckpoint].transform)
        {
           
            if (CarCheckPointScript.currentCheckpoint + 1 < playerCar.transform.GetComponent<CarCheckPointScript>().checkPointArray.Length)
            {
                if (CarCheckPointScript.currentCheckpoint == 0)
                {
                    CarCheckPointScript.currentLap++;
                    // The currentLap > 1 test skips the start of the first lap, so no rank check
                    // happens before a lap has been completed.
                    if (RaceTypeSelection.raceType == "Elimination" && CarCheckPointScript.currentLap > 1)
                        eliminationManager.CheckRanks();

                }
                CarCheckPointScript.currentCheckpoint++;

            }
            else
                CarCheckPointScript.currentCheckpoint = 0;

            playerCar.GetComponent<CarCheckPointScript>().checkpointCounter++;
        }
    }

}

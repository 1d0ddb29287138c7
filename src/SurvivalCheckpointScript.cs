/*
 * Handles the player's checkpoints in survival races, where it is the only active checkpoint
 * script. Passing the expected next checkpoint resets the survival timer, bumps the static
 * CheckPointcounter, and advances the lap and checkpoint statics shared with CarCheckPointScript,
 * wrapping to the first checkpoint after the last.
 */
using UnityEngine;

public class SurvivalCheckpointScript : MonoBehaviour
{

    public static GameObject playerCar = null;
    public static int CheckPointcounter = 0;
    public SurvivalRaceScript survivalRace;
 
    void Start()
    {
        playerCar = GameObject.FindWithTag("PlayerCar");
        survivalRace = (SurvivalRaceScript)FindObjectOfType(typeof(SurvivalRaceScript));
        CheckPointcounter = 0; 
        if (RaceTypeSelection.raceType == "Survival")
            gameObject.SetActive(true);
        else
            gameObject.SetActive(false);
    }

    void OnTriggerEnter(Collider other)
    {
        if (!other.CompareTag("PlayerCar"))
            return;

        // Only the checkpoint at CarCheckPointScript.currentCheckpoint counts, so skipping or
        // repeating a checkpoint neither resets the timer nor advances progress.
        if (transform == playerCar.GetComponent<CarCheckPointScript>().checkPointArray[CarCheckPointScript.currentCheckpoint].transform)
        {

            survivalRace.ResetTimer();
            CheckPointcounter++;
            if (CarCheckPointScript.currentCheckpoint + 1 < playerCar.transform.GetComponent<CarCheckPointScript>().checkPointArray.Length)
            {
                if (CarCheckPointScript.currentCheckpoint == 0)
                    CarCheckPointScript.currentLap++;
                CarCheckPointScript.currentCheckpoint++;

            }
            else
                CarCheckPointScript.currentCheckpoint = 0;

            
            playerCar.GetComponent<CarCheckPointScript>().checkpointCounter++;
        }
    }

}

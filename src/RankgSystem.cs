/*
 * Recomputes every car's race position each frame by comparing checkpoint counts between all pairs
 * of cars, then writes the result into each CarRankingScript.rank.
 */
using UnityEngine;

public class RankgSystem : MonoBehaviour
{
    public GameObject[] aiCars;
    public GameObject playerCar;
    public CarRankingScript[] carRankings;
    int[] tempRankArray;
    public int noOfAICars = 6;
    // Use this for initialization
    void Start()
    {
        aiCars = new GameObject[noOfAICars];
        aiCars = GameObject.FindGameObjectsWithTag("AICar"); 
        playerCar = GameObject.FindGameObjectWithTag("PlayerCar");
        // There is one slot per AI car plus one for the player, who always takes the last index.
        // Every temporary rank starts at the car count, the worst position.
        carRankings = new CarRankingScript[aiCars.Length + 1];
        tempRankArray = new int[aiCars.Length + 1];
        for (int i = 0; i < aiCars.Length; i++)
        {
            carRankings[i] = aiCars[i].transform.GetComponent<CarRankingScript>();
            tempRankArray[i] = carRankings.Length;
        }

        carRankings[carRankings.Length - 1] = playerCar.transform.GetComponent<CarRankingScript>();
        tempRankArray[tempRankArray.Length - 1] = carRankings.Length;
    }

    // Update is called once per frame
    void Update()
    {
        // Whenever the player reference is null, the lists are rebuilt as in Start before ranking.
        if (playerCar == null)
        {
            aiCars = new GameObject[noOfAICars];
            aiCars = GameObject.FindGameObjectsWithTag("AICar");
            playerCar = GameObject.FindGameObjectWithTag("PlayerCar");
            carRankings = new CarRankingScript[aiCars.Length + 1];
            tempRankArray = new int[aiCars.Length + 1];
            for (int i = 0; i < aiCars.Length; i++)
            {
                carRankings[i] = aiCars[i].transform.GetComponent<CarRankingScript>();
                tempRankArray[i] = carRankings.Length;
            }

            carRankings[carRankings.Length-1] = playerCar.transform.GetComponent<CarRankingScript>();
            tempRankArray[tempRankArray.Length-1] = carRankings.Length;
        }
        // Each pair is compared once, and the car ahead loses one from its temporary rank. A car's
        // rank is therefore the car count minus the number of cars it beats, never below 1. For
        // example, with counters 5, 3, 3 and distances to the next checkpoint of 10 and 20 for the
        // last two, the ranks come out 1, 2, 3.
        for (int i = 1; i < carRankings.Length; i++)
        {
            for (int j = 0; j < i; j++)
            {
                if (carRankings[j].checkpointCounter > carRankings[i].checkpointCounter)
                {
                    if(tempRankArray[j]>1)
                    tempRankArray[j] -=1;
                }
                else if (carRankings[j].checkpointCounter < carRankings[i].checkpointCounter)
                {
                    if(tempRankArray[i]>1)
                    tempRankArray[i] -=1;
                }
                else if(carRankings[i].rank == carRankings[j].rank || carRankings[i].checkpointCounter == carRankings[j].checkpointCounter)
                {
                    if (carRankings[j].distanceFromNextCheckpoint < carRankings[i].distanceFromNextCheckpoint)
                    {
                        if(tempRankArray[j]>1)
                        tempRankArray[j] -=1;
                    }
                    else
                   {
                        if(tempRankArray[i]>1)
                        tempRankArray[i] -=1;
                   }
                }
                  
            }
        }
        copyRanksAndResetTempRank();
 
    }


    /// <summary>
    /// Writes the ranks and refills every temporary rank with the car count so the next frame
    /// starts over.
    /// </summary>
    void copyRanksAndResetTempRank()
    {
        for (int i = 0; i < carRankings.Length; i++)
        {
            carRankings[i].rank = tempRankArray[i];
            tempRankArray[i] = carRankings.Length;
        }
    }
}

using UnityEngine;

/// <summary>
/// Ranks every car each frame. The player's entry is always last. Each rank starts at the number of
/// cars and goes down by one for every pairwise comparison that car wins.
/// </summary>
public class RankgSystem : MonoBehaviour
{
    public GameObject[] obj;
    public GameObject playerCar;
    public CarRankingScript[] tempObj;
    int[] tempRankArray;
    public int noOfAICars = 6;
    // Use this for initialization
    void Start()
    {
        obj = new GameObject[noOfAICars];
        // The array allocated just above is replaced here, so the car count comes from the "AICar"
        // tag and noOfAICars plays no part.
        obj = GameObject.FindGameObjectsWithTag("AICar"); 
        playerCar = GameObject.FindGameObjectWithTag("PlayerCar");
        tempObj = new CarRankingScript[obj.Length + 1];
        tempRankArray = new int[obj.Length + 1];
        for (int i = 0; i < obj.Length; i++)
        {
            tempObj[i] = obj[i].transform.GetComponent<CarRankingScript>();
            tempRankArray[i] = tempObj.Length;
        }

        tempObj[tempObj.Length - 1] = playerCar.transform.GetComponent<CarRankingScript>();
        tempRankArray[tempRankArray.Length - 1] = tempObj.Length;
    }

    // Update is called once per frame
    void Update()
    {
        // Rebuilds the lists if the player car was destroyed or not yet found. This fails if no
        // "PlayerCar" exists.
        if (playerCar == null)
        {
            obj = new GameObject[noOfAICars];
            obj = GameObject.FindGameObjectsWithTag("AICar");
            playerCar = GameObject.FindGameObjectWithTag("PlayerCar");
            tempObj = new CarRankingScript[obj.Length + 1];
            tempRankArray = new int[obj.Length + 1];
            for (int i = 0; i < obj.Length; i++)
            {
                tempObj[i] = obj[i].transform.GetComponent<CarRankingScript>();
                tempRankArray[i] = tempObj.Length;
            }

            tempObj[tempObj.Length-1] = playerCar.transform.GetComponent<CarRankingScript>();
            tempRankArray[tempRankArray.Length-1] = tempObj.Length;
        }
        // Each pair is compared once. More checkpoints wins; on a tie, being nearer the next
        // checkpoint wins. With 7 cars the leader goes from 7 to 1.
        for (int i = 1; i < tempObj.Length; i++)
        {
            for (int j = 0; j < i; j++)
            {
                if (tempObj[j].checkpointCounter > tempObj[i].checkpointCounter)
                {
                    // Rank is clamped at 1, so a car never goes below first place.
                    if(tempRankArray[j]>1)
                    tempRankArray[j] -=1;
                }
                else if (tempObj[j].checkpointCounter < tempObj[i].checkpointCounter)
                {
                    if(tempRankArray[i]>1)
                    tempRankArray[i] -=1;
                }
                else if(tempObj[i].rank == tempObj[j].rank || tempObj[i].checkpointCounter == tempObj[j].checkpointCounter)
                {
                    if (tempObj[j].distanceFromNextCheckpoint < tempObj[i].distanceFromNextCheckpoint)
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
    /// Publishes the ranks and resets each to the car count ready for the next frame's tally.
    /// </summary>
    void copyRanksAndResetTempRank()
    {
        for (int i = 0; i < tempObj.Length; i++)
        {
            tempObj[i].rank = tempRankArray[i];
            tempRankArray[i] = tempObj.Length;
        }
    }
}

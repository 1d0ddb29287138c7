/*
 * CheckRanks takes a snapshot of the rank of each tagged car and removes whichever one holds last
 * place. A removed AI car is untagged, so the next call sees one car fewer.
 */
using UnityEngine;

public class EliminationRaceManager : MonoBehaviour {
	public GameObject[] aiCars;
	public GameObject playerCar;
	public int[] carRanks;
	public static bool PlayerEliminated;
	// Use this for initialization
	void Start () {
		PlayerEliminated=false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void CheckRanks(){
		getRanks();
		compareRanks();
	}
	public void getRanks(){
		aiCars=GameObject.FindGameObjectsWithTag("AICar");
		playerCar=GameObject.FindGameObjectWithTag("PlayerCar");
		// AI ranks fill the first slots and the player takes the final slot, so the player is
		// found by index carRanks.Length-1.
		carRanks=new int[aiCars.Length +1];
		for(int i=0;i<aiCars.Length;i++){
			carRanks[i]=aiCars[i].GetComponent<CarRankingScript>().rank;
		}
		carRanks[carRanks.Length-1]=playerCar.GetComponent<CarRankingScript>().rank;
	}

	public void compareRanks(){
		for(int i =0;i<carRanks.Length;i++){
			// Last place equals the number of cars: with 3 AI cars plus the player, the car ranked
			// 4 is removed. If no rank matches, nothing happens.
			if(carRanks[i]==carRanks.Length){
				removeLastRankedCar(i);
				return;
			}

		}
	}

	public void removeLastRankedCar(int carNo){
		if(carNo==(carRanks.Length-1)){
			PlayerEliminated=true;
		}
		else{
			aiCars[carNo].GetComponent<BoxCollider>().enabled=false;
			aiCars[carNo].GetComponent<AIMovementScript>().enabled=false;
			aiCars[carNo].GetComponent<CarRankingScript>().enabled=false;
			// The car is disabled and moved far off the track rather than destroyed; the tag
			// change drops it from later AICar searches.
			aiCars[carNo].transform.position=new Vector3(10000,10000,10000);
			aiCars[carNo].transform.tag="Untagged";
		}
	}
}

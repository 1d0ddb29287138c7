/*
 * In Awake, before any Start runs, sets the static lap count for the selected race type and resets
 * the survival countdown. SurvivalRaceScript is disabled first and enabled again only for
 * Survival, so its Start and Update run in no other mode.
 */
using UnityEngine;

public class StartingDifferentRace : MonoBehaviour {


	public static int noOfLaps;

	void Awake () {
		EliminationRaceManager.PlayerEliminated=false;
		this.transform.GetComponent<SurvivalRaceScript>().enabled = false;
		if(RaceTypeSelection.raceType=="Normal"){

			noOfLaps=3;
			SurvivalRaceScript.counter = 10;
		}
		else if(RaceTypeSelection.raceType=="TimeTrail"){
			noOfLaps=3;
			SurvivalRaceScript.counter = 10;
		}
		else if(RaceTypeSelection.raceType=="Elimination"){
			// The race gets one lap per AI car present at load; for example, 4 AI cars give 4
			// laps.
			noOfLaps=GameObject.FindGameObjectsWithTag("AICar").Length;
			SurvivalRaceScript.counter = 10;
		}
		else if(RaceTypeSelection.raceType=="Drag"){
			noOfLaps=1;
			SurvivalRaceScript.counter = 10;
		}
		else if(RaceTypeSelection.raceType=="Survival"){
			noOfLaps=2;
			this.transform.GetComponent<SurvivalRaceScript>().enabled = true;
		}
		else{
			noOfLaps=3;
		}
	}

}

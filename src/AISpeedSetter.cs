/*
 * Turns the selected track and race type into a race number, then turns that number into AI tuning
 * values. The tuning values are kept in static fields for other scripts to read. Start zeros the
 * three AI values first, so a race number that has no entry in setAISpeed leaves them at zero. The
 * time-trial branches also set a total time in seconds and a matching display string. setRaceNo
 * has to run before setAISpeed, because setAISpeed reads RACENO.
 */
using UnityEngine;

public class AISpeedSetter : MonoBehaviour {
	
	/// <summary>
	/// TOTALTIME and TIMER are written only for time-trial races; for other race types they keep
	/// whatever value they held before.
	/// </summary>
	public static float TOTALTIME;
	public static string TIMER;
	public static float AISPEEDADD;
	public static float AIFORCEINCREMENTFACTOR;
	public static float AITIMELIMIT;

	/// <summary>
	/// Start does not reset RACENO, so if the map or race type matches no branch, it keeps the
	/// number from the previous scene.
	/// </summary>
	public static int RACENO=0;
	void Start () {
		AISPEEDADD=0;
		AIFORCEINCREMENTFACTOR=0;
		AITIMELIMIT=0;
		setRaceNo();
		setAISpeed();
	}
	
	/// <summary>
	/// Gives each track five consecutive numbers in the order Normal, TimeTrail, Elimination,
	/// Survival, Drag, for a range of 1 to 20. For example, NewYorkTrack starts at 6, so
	/// Elimination gives 6 + 2 = 8.
	/// </summary>
	void setRaceNo(){
		//MOSCOW-TRACK
		if(MapSelectionScript.SelectedMap=="MoscowTrack"){
			if(RaceTypeSelection.raceType=="Normal")
				RACENO=1;
			else if(RaceTypeSelection.raceType=="TimeTrail"){
				RACENO=2;TOTALTIME=195;TIMER="3.15.0";
			}
			else if(RaceTypeSelection.raceType=="Elimination")
				RACENO=3;
			else if(RaceTypeSelection.raceType=="Survival")
				RACENO=4;
			else if(RaceTypeSelection.raceType=="Drag")
				RACENO=5;
		}
		//NEWYORK-TRACK
		else if(MapSelectionScript.SelectedMap=="NewYorkTrack"){
			if(RaceTypeSelection.raceType=="Normal")
				RACENO=6;
			else if(RaceTypeSelection.raceType=="TimeTrail"){
				RACENO=7;TOTALTIME=190;TIMER="3.10.0";
			}
			else if(RaceTypeSelection.raceType=="Elimination")
				RACENO=8;
			else if(RaceTypeSelection.raceType=="Survival")
				RACENO=9;
			else if(RaceTypeSelection.raceType=="Drag")
				RACENO=10;
		}
		//LONDON-TRACK
		else if(MapSelectionScript.SelectedMap=="LondonTrack"){
			if(RaceTypeSelection.raceType=="Normal")
				RACENO=11;
			else if(RaceTypeSelection.raceType=="TimeTrail"){
				RACENO=12;TOTALTIME=190;TIMER="3.10.0";
			}
			else if(RaceTypeSelection.raceType=="Elimination")
				RACENO=13;
			else if(RaceTypeSelection.raceType=="Survival")
				RACENO=14;
			else if(RaceTypeSelection.raceType=="Drag")
				RACENO=15;
		}
		//PARIS-TRACK
		else if(MapSelectionScript.SelectedMap=="ParisTrack"){
			if(RaceTypeSelection.raceType=="Normal")
				RACENO=16;
			else if(RaceTypeSelection.raceType=="TimeTrail"){
				RACENO=17;TOTALTIME=130;TIMER="2.10.0";
			}
			else if(RaceTypeSelection.raceType=="Elimination")
				RACENO=18;
			else if(RaceTypeSelection.raceType=="Survival")
				RACENO=19;
			else if(RaceTypeSelection.raceType=="Drag")
				RACENO=20;
		}
	}
	/// <summary>
	/// Only the Normal, Elimination and Drag numbers of each track have entries here; TimeTrail and
	/// Survival keep the zeros set in Start. For example, RACENO 8 gives a speed add of 16, a force
	/// factor of 4 and a time limit of 0.5.
	/// </summary>
	void setAISpeed(){
		if(RACENO==1){AISPEEDADD=13;AIFORCEINCREMENTFACTOR=5;AITIMELIMIT=0.25f;}
		else if(RACENO==3){AISPEEDADD=14;AIFORCEINCREMENTFACTOR=5;AITIMELIMIT=0.25f;}
		else if(RACENO==5){AISPEEDADD=14.75f;AIFORCEINCREMENTFACTOR=3.5f;AITIMELIMIT=0.25f;}
		else if(RACENO==6){AISPEEDADD=15;AIFORCEINCREMENTFACTOR=4;AITIMELIMIT=0.5f;}
		else if(RACENO==8){AISPEEDADD=16;AIFORCEINCREMENTFACTOR=4;AITIMELIMIT=0.5f;}
		else if(RACENO==10){AISPEEDADD=16.75f;AIFORCEINCREMENTFACTOR=4f;AITIMELIMIT=0.75f;}
		else if(RACENO==11){AISPEEDADD=17.5f;AIFORCEINCREMENTFACTOR=3.5f;AITIMELIMIT=0.5f;}
		else if(RACENO==13){AISPEEDADD=19;AIFORCEINCREMENTFACTOR=3.5f;AITIMELIMIT=0.5f;}
		else if(RACENO==15){AISPEEDADD=19.5f;AIFORCEINCREMENTFACTOR=3f;AITIMELIMIT=0.5f;}
		else if(RACENO==16){AISPEEDADD=20;AIFORCEINCREMENTFACTOR=2f;AITIMELIMIT=0.5f;}
		else if(RACENO==18){AISPEEDADD=22.75f;AIFORCEINCREMENTFACTOR=2f;AITIMELIMIT=0.5f;}
		else if(RACENO==20){AISPEEDADD=23.5f;AIFORCEINCREMENTFACTOR=2f;AITIMELIMIT=0.5f;}
	}
}

/*
 * Once the static playerCompletedRace flag is raised (SurvivalRaceScript does this when its
 * countdown reaches zero), Update runs every frame and turns the player's result into outcome
 * values for the selected race type. Normal and Elimination races keep the fractional seconds of
 * the finish time. Time Trail and Survival races write a rank from 1 to 5 into the static fields
 * of the reward and rank display scripts. Start copies the lap count that StartingDifferentRace
 * sets in Awake, and Unity runs every Awake in the loaded scene before any Start.
 */
using UnityEngine;

public class AfterRAceRankingsScript : MonoBehaviour {

	/// <summary>
	/// Static so other scripts can raise it without a reference; Awake and Start both clear it, so
	/// a new scene never begins already finished.
	/// </summary>
	public static bool playerCompletedRace;
	public int lapsInRace;
	public float playerFinishTime;
	public float finishTimeFraction;
	public GUIText raceOverMessage;
	public GameObject[] cars;
	public GameObject playerCar;
	/// <summary>
	/// The default of 3 is replaced in Start by the lap count chosen for the race type.
	/// </summary>
	public static int noOfLaps =3;
	// Use this for initialization
	void Awake () {
		playerCompletedRace=false;
	}
	
	void Start () {
		lapsInRace = StartingDifferentRace.noOfLaps;
		noOfLaps = lapsInRace;
		playerCompletedRace = false;
		raceOverMessage=GameObject.Find("raceOverMessageText").guiText;
		// One slot for each AI car reported by RankgSystem on the same object, plus one for the
		// player; for example, 4 AI cars give 5 slots.
		cars=new GameObject[this.transform.GetComponent<RankgSystem>().noOfAICars+1];
	}
	// Update is called once per frame
	void Update () {
		if(playerCompletedRace){
			playerCar=GameObject.FindGameObjectWithTag("PlayerCar");
			// This is re-read every frame while the flag is set, so every value below is
			// recomputed each frame rather than once.
			playerFinishTime=playerCar.transform.GetComponent<CarCheckPointScript>().raceEndTime;
			
			if(RaceTypeSelection.raceType=="Normal"){
				// finishTimeFraction keeps only the fractional seconds; for example 83.4 gives 0.4.
				finishTimeFraction=playerFinishTime-Mathf.Floor(playerFinishTime);
			}
			else if(RaceTypeSelection.raceType=="Elimination"){
				finishTimeFraction=playerFinishTime-Mathf.Floor(playerFinishTime);
				if (EliminationRaceManager.PlayerEliminated){
					// Only the message changes here; the eliminated state itself is set by
					// EliminationRaceManager when the player holds last rank.
					raceOverMessage.guiText.text="You are Eliminated";
				}


			}
			else if(RaceTypeSelection.raceType=="TimeTrail"){
				// The rank comes from how far the finish time is over AISpeedSetter.TOTALTIME, in
				// 5-second bands. With TOTALTIME 60, a finish of 63 is under 65 and gives rank 2,
				// while 76 passes no test and gives rank 5.
				if(playerFinishTime<AISpeedSetter.TOTALTIME){
					RewardingPlayerWithMoneyScript.playerRankAtEnd=1;
					DisplayingRanksAfterRAce.playerCarRank=1;
				}
				else if(playerFinishTime<AISpeedSetter.TOTALTIME+5){
					RewardingPlayerWithMoneyScript.playerRankAtEnd=2;
					DisplayingRanksAfterRAce.playerCarRank=2;
				}
				else if(playerFinishTime<AISpeedSetter.TOTALTIME+10){
					RewardingPlayerWithMoneyScript.playerRankAtEnd=3;
					DisplayingRanksAfterRAce.playerCarRank=3;
				}
				
				else if(playerFinishTime<AISpeedSetter.TOTALTIME+15){
					RewardingPlayerWithMoneyScript.playerRankAtEnd=4;
					DisplayingRanksAfterRAce.playerCarRank=4;
				}
				else{
					RewardingPlayerWithMoneyScript.playerRankAtEnd=5;
					DisplayingRanksAfterRAce.playerCarRank=5;
				}
			}
			else if(RaceTypeSelection.raceType=="Survival"){
				// Each map has its own thresholds on the number of checkpoints reached. With 13
				// checkpoints on this map, 13 fails >=14 but passes >=12, which gives rank 2.
				if(MapSelectionScript.SelectedMap == "MoscowTrack")
				{
				if(SurvivalCheckpointScript.CheckPointcounter >=14)
				{
				RewardingPlayerWithMoneyScript.playerRankAtEnd=1;
				DisplayingRanksAfterRAce.playerCarRank=1;
				}
				else if(SurvivalCheckpointScript.CheckPointcounter >=12)
				{
					RewardingPlayerWithMoneyScript.playerRankAtEnd=2;
					DisplayingRanksAfterRAce.playerCarRank=2;
				}
				else if(SurvivalCheckpointScript.CheckPointcounter >=11)
				{
					RewardingPlayerWithMoneyScript.playerRankAtEnd=3;
					DisplayingRanksAfterRAce.playerCarRank=3;
				}
				else if(SurvivalCheckpointScript.CheckPointcounter >=9)
				{
					RewardingPlayerWithMoneyScript.playerRankAtEnd=4;
					DisplayingRanksAfterRAce.playerCarRank=4;
				}
				else{
					RewardingPlayerWithMoneyScript.playerRankAtEnd=5;
					DisplayingRanksAfterRAce.playerCarRank=5;
				}
				}
				// These map checks are separate ifs, but the map names differ, so at most one
				// block sets the rank.
				if(MapSelectionScript.SelectedMap == "NewYorkTrack")
				{
					if(SurvivalCheckpointScript.CheckPointcounter >=12)
					{
						RewardingPlayerWithMoneyScript.playerRankAtEnd=1;
						DisplayingRanksAfterRAce.playerCarRank=1;
					}
					else if(SurvivalCheckpointScript.CheckPointcounter >=11)
					{
						RewardingPlayerWithMoneyScript.playerRankAtEnd=2;
						DisplayingRanksAfterRAce.playerCarRank=2;
					}
					else if(SurvivalCheckpointScript.CheckPointcounter >=10)
					{
						RewardingPlayerWithMoneyScript.playerRankAtEnd=3;
						DisplayingRanksAfterRAce.playerCarRank=3;
					}
					else if(SurvivalCheckpointScript.CheckPointcounter >=8)
					{
						RewardingPlayerWithMoneyScript.playerRankAtEnd=4;
						DisplayingRanksAfterRAce.playerCarRank=4;
					}
					else{
						RewardingPlayerWithMoneyScript.playerRankAtEnd=5;
						DisplayingRanksAfterRAce.playerCarRank=5;
					}

				}

				if(MapSelectionScript.SelectedMap == "LondonTrack")
				{
					if(SurvivalCheckpointScript.CheckPointcounter >=10)
					{
						RewardingPlayerWithMoneyScript.playerRankAtEnd=1;
						DisplayingRanksAfterRAce.playerCarRank=1;
					}
					else if(SurvivalCheckpointScript.CheckPointcounter >=9)
					{
						RewardingPlayerWithMoneyScript.playerRankAtEnd=2;
						DisplayingRanksAfterRAce.playerCarRank=2;
					}
					else if(SurvivalCheckpointScript.CheckPointcounter >=8)
					{
						RewardingPlayerWithMoneyScript.playerRankAtEnd=3;
						DisplayingRanksAfterRAce.playerCarRank=3;
					}
					else if(SurvivalCheckpointScript.CheckPointcounter >=7)
					{
						RewardingPlayerWithMoneyScript.playerRankAtEnd=4;
						DisplayingRanksAfterRAce.playerCarRank=4;
					}
					else{
						RewardingPlayerWithMoneyScript.playerRankAtEnd=5;
						DisplayingRanksAfterRAce.playerCarRank=5;
					}
									}
				if(MapSelectionScript.SelectedMap == "ParisTrack")
				{
					if(SurvivalCheckpointScript.CheckPointcounter >=8)
					{
						RewardingPlayerWithMoneyScript.playerRankAtEnd=1;
						DisplayingRanksAfterRAce.playerCarRank=1;
					}
					else if(SurvivalCheckpointScript.CheckPointcounter >=7)
					{
						RewardingPlayerWithMoneyScript.playerRankAtEnd=2;
						DisplayingRanksAfterRAce.playerCarRank=2;
					}
					else if(SurvivalCheckpointScript.CheckPointcounter >=6)
					{
						RewardingPlayerWithMoneyScript.playerRankAtEnd=3;
						DisplayingRanksAfterRAce.playerCarRank=3;
					}
					else if(SurvivalCheckpointScript.CheckPointcounter >=5)
					{
						RewardingPlayerWithMoneyScript.playerRankAtEnd=4;
						DisplayingRanksAfterRAce.playerCarRank=4;
					}
					else{
						RewardingPlayerWithMoneyScript.playerRankAtEnd=5;
						DisplayingRanksAfterRAce.playerCarRank=5;
					}
				
				}
			}
			
			// This is set on every frame after the race ends, whatever the race type.
			PausingApplication.minimapOff = true;
		}
		
	}
}

/*
 * Counts down from 10, one step every 1.3 seconds, so about 13 seconds after the last reset it
 * raises playerCompletedRace. ResetTimer restores the full count, and the on-screen text shows the
 * current value each frame.
 */
using UnityEngine;

public class SurvivalRaceScript : MonoBehaviour {

	public GUIText timerVariable;
	public float timer;
	public static int counter = 10;
	public float timeLimit;

	// Use this for initialization
	void Start () {
		timer = 0;
		timeLimit = 1.3f;
		counter = 10;
		GUISizeAdjustment.AutoResize();
		timerVariable = GameObject.Find("playerTimeText").guiText;
		}
	// Update is called once per frame
	void Update () {
		timer +=Time.deltaTime; 
		if(timer >= timeLimit)
		{	
			if(counter >0){
				counter --;	
			}
			else{
				counter = 0;
			}
			timer =0;
		}
		if(counter <=0)
		{
			AfterRAceRankingsScript.playerCompletedRace=true;
		}
		GUISizeAdjustment.AutoResize();
		timerVariable.guiText.text=""+counter;
	}
	public void ResetTimer()
	{
		counter = 10;
		timer = 0;
	
	}
}

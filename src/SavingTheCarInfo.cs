/*
 * Writes the starting car prices and lock values to PlayerPrefs once, then sets ExecuteOnlyOnce to
 * 1 so later launches keep purchases. Running in Awake puts the values in place before any Start
 * in the same scene reads them.
 */
using UnityEngine;

public class SavingTheCarInfo : MonoBehaviour {

	public int executeOnlyOnce;
	void Awake () {
		executeOnlyOnce=PlayerPrefs.GetInt("ExecuteOnlyOnce",0);
		if(executeOnlyOnce!=1){
			
	
		
		
		PlayerPrefs.SetInt("Ferrari",0);
		PlayerPrefs.SetInt("Porsche",20000);
		PlayerPrefs.SetInt("Audi",60000);
		PlayerPrefs.SetInt("BMW",80000);
		PlayerPrefs.SetInt("Benz", 125000);
		
		// Non-zero means locked, so only the Ferrari starts unlocked.
		PlayerPrefs.SetInt("FerrariL",0);
		PlayerPrefs.SetInt("PorscheL",500);
		PlayerPrefs.SetInt("AudiL",400);
		PlayerPrefs.SetInt("BMWL",600);
		PlayerPrefs.SetInt("BenzL",800);
			PlayerPrefs.SetInt("ExecuteOnlyOnce",1);
		}
	}
	
	void Update () {
	}
}

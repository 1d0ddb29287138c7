/*
 * Seeds per-car force and acceleration values in PlayerPrefs at Start. A key is written only when
 * it reads as 0, and a missing key also reads as 0, so saved values are kept. A value actually
 * saved as 0 is replaced by the default.
 */
using UnityEngine;

public class CarPropertiesScript : MonoBehaviour {
	
	void Start (){
		
		// Force values rise with the car: 800, 2000, 3000, 5000, 8000. Every acceleration value
		// starts at 10.
		if(PlayerPrefs.GetFloat("FerrariForceAdd",0)==0){
			PlayerPrefs.SetFloat("FerrariForceAdd",800);
		}
		if(PlayerPrefs.GetFloat("PorscheForceAdd",0)==0){
			PlayerPrefs.SetFloat("PorscheForceAdd",2000);
		}
		if(PlayerPrefs.GetFloat("AudiForceAdd",0)==0){
			PlayerPrefs.SetFloat("AudiForceAdd",3000);
		}
		if(PlayerPrefs.GetFloat("BMWForceAdd",0)==0){
			PlayerPrefs.SetFloat("BMWForceAdd",5000);
		}
		if(PlayerPrefs.GetFloat("BenzForceAdd",0)==0){
			PlayerPrefs.SetFloat("BenzForceAdd",8000);
		}
		
		if(PlayerPrefs.GetFloat("FerrariAcc",0)==0){
			PlayerPrefs.SetFloat("FerrariAcc",10);
		}
		if(PlayerPrefs.GetFloat("PorscheAcc",0)==0){
			PlayerPrefs.SetFloat("PorscheAcc",10);
		}
		if(PlayerPrefs.GetFloat("AudiAcc",0)==0){
			PlayerPrefs.SetFloat("AudiAcc",10);
		}
		if(PlayerPrefs.GetFloat("BMWAcc",0)==0){
			PlayerPrefs.SetFloat("BMWAcc",10);
		}
		if(PlayerPrefs.GetFloat("BenzAcc",0)==0){
			PlayerPrefs.SetFloat("BenzAcc",10);
		}
	}
	
	void Update () {
	}
}

/*
 * While CarRespwanScript.CARRESPWANED is set, toggles this object's renderer every timeLimit
 * seconds and clears that flag after six toggles. After that the renderer stays on, and the static
 * Respawning flag stays true for a further respwanTimeLimit of 1.5 seconds. Pausing halts both
 * phases.
 */
using UnityEngine;

public class RespwanEffect : MonoBehaviour {

	private float waitTime;
	public float timeCounter;
	public float timeLimit=0.3f;
	public int count;
	public static bool Respawning;
	private float respwanTimeCounter;
	private float respwanTimeLimit;
	// Use this for initialization
	void Start () {
		waitTime = 0.2f;
		timeCounter = 0;
		timeLimit=0.3f;
		Respawning = false;
		respwanTimeCounter = 0;
		respwanTimeLimit = 1.5f;
	}
	
	// Update is called once per frame
	void Update () {
		if(CarRespwanScript.CARRESPWANED && !PausingApplication.paused){
			createRespwanEffect();

		}
		if(!CarRespwanScript.CARRESPWANED && !PausingApplication.paused){
			count=0;
			timeCounter = 0;
			this.transform.renderer.enabled=true;
			respwanTimeCounter+=Time.deltaTime;
			if(respwanTimeCounter>=respwanTimeLimit){
				Respawning = false;
				respwanTimeCounter=0;
			}
	    }
	}



	void createRespwanEffect(){
		Respawning = true;
		// The grace period counts from the end of this blink.
		respwanTimeCounter = 0;
		// The check runs before counting, so the flag clears on the frame after the sixth toggle,
		// about 1.8 seconds in with the 0.3-second limit.
		if(count>=6){
			CarRespwanScript.CARRESPWANED = false;
		}
		timeCounter+=Time.deltaTime;
		if(timeCounter>=timeLimit){
			this.transform.renderer.enabled=!this.transform.renderer.enabled;
			timeCounter=0;
			count++;
		}

}
}

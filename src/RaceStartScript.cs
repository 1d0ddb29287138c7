using UnityEngine;

/// <summary>
/// Start countdown. It holds the player and AI cars still, then shows 3, 2, 1, Go at 2 second steps
/// and enables their movement.
/// </summary>
public class RaceStartScript : MonoBehaviour {
	
	private float timeLimit = 2f;
	/// <summary>
	/// number drops by one every 2 seconds: 4 shows 3, 3 shows 2, 2 shows 1, and 1 shows Go and
	/// releases the cars. That is 8 seconds after the scene starts.
	/// </summary>
	public int number = 5;
	public int number1 = 1; //to turn off the startNo texture timely
	public GUIText displayNumbers;
	public GUIText displayTimeTrailText;
	private float timer;
	public GameObject car;
	public GameObject[] opponentCar;
	public static bool raceStart;
	public GUITexture startNo;
	public Texture tex1;
	public Texture tex2;
	public Texture tex3;
	public Texture texGO;
	private bool executeOnlyOnce;

	void Awake () {
		raceStart = false;
		executeOnlyOnce = true;
	}
	
	// Use this for initialization
	void Start () {
		car = GameObject.FindWithTag("PlayerCar");
		startNo = GameObject.Find("startNo").guiTexture;
		//hide the counter image at the start
		startNo.guiTexture.enabled = false; 
		//disable other scripts first, maybe because these scripts are purely forcing car
		//force applying will overcome the starting count, car movement script will take
		//command after the starting count reaches 0.
		transform.GetComponent<SurvivalRaceScript>().enabled = false;
		//force player car to remain still before "Go!" sign to finish
		car.GetComponent<CarMovement>().enabled = false;
		car.GetComponent<CarRespwanScript>().enabled = false;
		//special
		car.GetComponent<FixingCarYPosition>().enabled = false;
		
		opponentCar = GameObject.FindGameObjectsWithTag("AICar");
		for(int i = 0; i < opponentCar.Length; i++)
		{
			opponentCar[i].GetComponent<AIMovementScript>().enabled = false;
			opponentCar[i].GetComponent<PositioningAICar>().enabled = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Covers a player car spawned after Start. FindWithTag returns null while it is still
		// missing, and the car is stopped once it is found.
		if(car == null)
		{
			car = GameObject.FindWithTag("PlayerCar");
			if(car != null) car.GetComponent<CarMovement>().enabled = false;
		}
		timer += Time.deltaTime;

		//starts counting
		//the timelimit is used to display the starting numbers like real formula race.
		//it counts the countdown step by step.
		if (timer >= timeLimit && executeOnlyOnce == true){//only prints once
			number -= 1;
			startNo.guiTexture.enabled = true; //displays the counter
			
			//matching texture images with their respecting numbers
			switch(number)
			{
				case 1:
					//go!
					startNo.guiTexture.texture = texGO;
					break;
				case 2:
					startNo.guiTexture.texture = tex1;
					break;
				case 3:
					startNo.guiTexture.texture = tex2;
					break;
				case 4:
					startNo.guiTexture.texture = tex3;
					break;
				case 0:
					startNo.guiTexture.enabled = false;
					break;
			}
			timer = 0f;
		}
		else if(timer >= timeLimit && number1 >= -1){
			//for keeping the "go!" image displayed a little longer
			number1 -= 1;
			timer = 0f;
		}
		
		if (number <= 1 && executeOnlyOnce == true){
			//counting part gets turned off when it reaches number "1"
			GUISizeAdjustment.AutoResize();
			displayTimeTrailText.guiText.text = string.Empty;
			//enable the attached scripts that were disabled in the start function
			//the part concerns is player car script related
			car.GetComponent<CarMovement>().enabled = true;
			//special
			car.GetComponent<FixingCarYPosition>().enabled = true;
			if(RaceTypeSelection.raceType == "Survival")
			{
				transform.GetComponent<SurvivalRaceScript>().enabled = true;
			}
			else
			{
				car.GetComponent<CarRespwanScript>().enabled = true;
			}
			
			//for AI opponents
			for(int i = 0; i < opponentCar.Length; i++)
			{
				//enable its movement script which controls their move
				//even cars use the second waypoint container
				opponentCar[i].GetComponent<AIMovementScript>().enabled = true;
				// Even-index AI cars follow "Waypoints2" and odd ones "Waypoints", splitting the
				// field across two routes.
				if(i % 2 == 0){
					opponentCar[i].GetComponent<AIMovementScript>().wayPointContainer = GameObject.Find("Waypoints2");
				}
				else{
					opponentCar[i].GetComponent<AIMovementScript>().wayPointContainer = GameObject.Find("Waypoints");
				}
				opponentCar[i].GetComponent<PositioningAICar>().enabled = true;
			}
			raceStart = true;
			// Cleared so the release block and the time-trail text update run only once per race.
			executeOnlyOnce = false;
		}
		else if(executeOnlyOnce == true && RaceTypeSelection.raceType == "TimeTrail")
		{
			GUISizeAdjustment.AutoResize();
			displayTimeTrailText.guiText.text = "Time to beat:" + AISpeedSetter.TIMER.ToString();
		}
		
		if(number1 <= 0){
			startNo.guiTexture.enabled = false;
		}
	}
}

using UnityEngine;

/// <summary>
/// Drives an opponent car toward its waypoints in order by adding force, and faces it at the
/// current target.
/// </summary>
public class AIMovementScript : MonoBehaviour {
	
	//	All the waypoints we have in the scene
	public Transform[]  waypoint; 
 	
	
	
	public float speed;
	public float maxSpeed;
	
	//Angle of rotation
	Quaternion rotateAngle;
	
	//	Current waypoint location index
	public bool loop = true;
	int currentWaypoint ; 
 
	//	Target to where the AI would go to
	Vector3 target;
	
	Vector3 moveDirection;
	
	public GameObject wayPointContainer;
	
	public int chooseWaypoint;
	
	
	
	//size of array for waypoints
	public int size;
	
	Vector3 carYPos;
	
	
	public bool pickedNitrous;
	public float speedForce;
	private float tempSpeedForce;
	
	public float nitrousTimer;
	public float maxNitrousTimer = 2f;
	
	
	//AI stuff
	public float timeLimit;
	public float timeDelta;
	public float forceAddition;
 
	void Awake()
	{
		
	}
	
	
	// Use this for initialization
	void Start () {
		GetWayPoints();
		currentWaypoint = 0 ;
		
		timeDelta = 0;
		forceAddition = 0;
		
		// The "(Clone)" names cover spawned instances. Cars with other names keep the inspector
		// speedForce, while tempSpeedForce stays 0, so their force drops to 0 from the first
		// Update.
		if(gameObject.name == "Ferrari" ||gameObject.name == "Ferrari(Clone)")
		{	
			speedForce = AISpeedSetter.AISPEEDADD + 0.5f;
			tempSpeedForce = speedForce;
			timeLimit = AISpeedSetter.AITIMELIMIT;
			
		}
		else if(gameObject.name == "Porsche" ||gameObject.name == "Porsche(Clone)")
		{	
			speedForce = AISpeedSetter.AISPEEDADD - 0.25f;
			tempSpeedForce = speedForce;
			timeLimit = AISpeedSetter.AITIMELIMIT;
			
			
		}else if(gameObject.name == "BMW" || gameObject.name == "BMW(Clone)")
		{	
			speedForce = AISpeedSetter.AISPEEDADD - 1f;
			tempSpeedForce = speedForce;
			timeLimit = AISpeedSetter.AITIMELIMIT;
			
			
		}else if(gameObject.name == "Benz" || gameObject.name == "Benz(Clone)" )
		{	
			speedForce = AISpeedSetter.AISPEEDADD - 1.25f;
			tempSpeedForce = speedForce;
			timeLimit = AISpeedSetter.AITIMELIMIT;
			
			
		}
		

	}//end of start
	
	
	private void GetWayPoints()
	{
		// The container itself is among the returned transforms, hence minus one. For example, a
		// container with 10 child points gives an array of 10.
		waypoint = new Transform[wayPointContainer.GetComponentsInChildren<Transform>().Length-1]; //subtracting 1 because the container itself is among the transforms
		size = waypoint.Length;
		Transform[] wayPointTransforms = new Transform[waypoint.Length];
		
		//wayPointContainer's object name that would get the children
		wayPointTransforms = wayPointContainer.GetComponentsInChildren<Transform>();
		
		int i = 0;
		foreach (Transform child in wayPointTransforms)
		{
			if(child != wayPointContainer.transform)
			{
				waypoint[i] = child;
				i++;
			}
		}
	}
	

	void Update()
	{
		// An empty container leaves the array at length 0, so it is searched again each frame.
		if(waypoint.Length == 0) //reload when there are no waypoints
		{
			GetWayPoints();
		}
		
		//check if our current waypoint is less than waypoint length
		if(currentWaypoint < waypoint.Length)
		{
			target = waypoint[currentWaypoint].position;
			moveDirection = target - transform.position;	
			

				
				speedForce = tempSpeedForce;
				// A waypoint counts as reached within 20 units, measured in 3D including height.
				if(moveDirection.magnitude <20)
				{
				
					currentWaypoint++;
				}
				
		}
		else if(loop)//if bool is true
		{
			currentWaypoint = 0;
				speedForce = tempSpeedForce;
		}
		else//this would be our last waypoint
		{
			speed = 0;
			speedForce = 0;
		}
		
		
		//Actual AI movement
		if(!PausingApplication.paused)
		{
			checkForNitrous();

			timeDelta+= Time.deltaTime;
				// Force ramps up one increment every timeLimit seconds until it reaches
				// speedForce. For example, with an increment of 0.5 and speedForce 3, it takes six
				// steps.
				if(timeDelta >= timeLimit)
				{
					timeDelta = 0;
					
					if(forceAddition >= speedForce)
					{
						forceAddition = speedForce;
					}
					else
					{
						forceAddition += AISpeedSetter.AIFORCEINCREMENTFACTOR;
					}
				}
			
			// Scaling by mass makes the acceleration independent of the car's weight.
			rigidbody.AddForce(moveDirection.normalized * rigidbody.mass * forceAddition);
		}
		// The car is turned to the target even while paused.
		transform.LookAt(target);
		speed = rigidbody.velocity.magnitude;
		
	}
	
	/// <summary>
	/// speedForce doubles every frame until the timer reaches maxNitrousTimer, so the growth
	/// compounds. Update resets it to tempSpeedForce each frame before this runs, though, so in
	/// practice each frame sees a single doubling.
	/// </summary>
	private void checkForNitrous()
	{
		
		if(pickedNitrous)
		{
			nitrousTimer +=Time.deltaTime;
			if(nitrousTimer >= maxNitrousTimer)
			{
				speedForce = tempSpeedForce;
				nitrousTimer = 0;
			}
			else
			{
				speedForce = speedForce *2;
			}
			
			
			
			
		}

	}
	
	
}//end of AiMovement

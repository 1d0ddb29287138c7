/*
 * Drives a car's Rigidbody from the keyboard on Windows, or from touch flags and tilt on iPhone,
 * Android and WP8, and passes speed, turn and nitrous state to the wheel, sound and
 * character-animation scripts through their static flags. Start picks per-model tuning by the
 * GameObject's name and sets force between a base of mass times 9.8 and a cap, maxForce. Each
 * unpaused Update runs checkInput, which each frame chooses braking, acceleration or, on mobile,
 * nitrous, and then steering. Force rises in accelerate and is drained by braking and long turns.
 * The nitrous gauge height goes up on a pickup flag, goes down while boosting, and is copied into
 * the orange GUI texture each frame.
 */
using UnityEngine;

public class CarMovement : MonoBehaviour
{
	public float engineForce;
	public GUIText velText;
	private int speedText;
	public float torque; 
	/// <summary>
	/// Forward push applied in accelerate. It is raised by forceIncrementer up to maxForce, lowered
	/// by brakeDecrement per braking frame, and lowered by 3 per long-turn frame.
	/// </summary>
	public float force;
	public float initialForce;
	/// <summary>
	/// Set in Start to initialForce plus forceAddition. With mass 1000 and the Ferrari default,
	/// that is 9800 + 1000 = 10800.
	/// </summary>
	public float maxForce;
	public float forceAddition;
	public float timer;
	private float calFPS;
	public TrailRenderer leftWheel;
	public TrailRenderer rightWheel;
	public bool braked;
	public float speed = 30.0f;
	public float rotationSpeed = 10.0f;
	public float timeLimit = 3.0f;
	public Vector3 velocityVec;
	public float forceIncrementer;
	public float brakeDecrement;
	/// <summary>
	/// Static and shared by all instances. Start resets it to 0, Update clamps it to
	/// 0..maxNitrousTimer, and each boosting frame spends 0.5 of it.
	/// </summary>
	public static float nitrousTimer = 0;
	public float maxNitrousTimer ;
	/// <summary>
	/// Number of frames of strong push (maxForce times the multiplier) left before the push drops
	/// to maxForce plus nitrousforceAdder. Refilled to 5 whenever the timer is spent.
	/// </summary>
	public float nitrousCounter ;
	public float x;
	public float y;
	public float z;
	public float nitrousForceMultipler ;
	public float nitrousforceAdder ;
	
	public GUITexture nitrousBackgroundImage;
	public GUITexture nitrousColorImage;
	/// <summary>
	/// Copy of the black background's inset. Its height is replaced by nitrousHeight each frame and
	/// written to the orange texture, so the orange bar grows from the same origin.
	/// </summary>
	public Rect nitrousPixelRect;
	public float maxNitrousHeight;
	public float nitrousHeight;
	public bool nitrousApplied;
	/// <summary>
	/// Static pickup flag set outside this class. Update consumes it once per pickup.
	/// </summary>
	public static bool nitrousPickedUp;
	public GameObject[] nitrousParticles;
	// Use this for initialization
	void Start ()
	{
		// Tuning is chosen by name, and both the scene name and the "(Clone)" name that
		// Instantiate gives a copy match. Saved PlayerPrefs values override forceAddition and
		// forceIncrementer, falling back to the defaults shown. A name that matches no branch
		// leaves these fields unchanged.
		if(gameObject.name == "Ferrari" || gameObject.name == "Ferrari(Clone)")
		{
			rigidbody.centerOfMass = new Vector3(0.0f,0.018f,-0.085f);
			forceAddition = PlayerPrefs.GetFloat ("FerrariForceAdd", 1000f) ;
			forceIncrementer = PlayerPrefs.GetFloat ("FerrariAcc", 10f)  ;
			brakeDecrement = 100 ;
			nitrousForceMultipler = 10 ;
			nitrousforceAdder = 2000 ;
		}

		else if(gameObject.name == "Porsche" || gameObject.name == "Porsche(Clone)")
		{
			rigidbody.centerOfMass = new Vector3(0.0f,-0.51f,0.13f);
			forceAddition = PlayerPrefs.GetFloat ("PorscheForceAdd", 2000f) ;
			forceIncrementer = PlayerPrefs.GetFloat ("PorscheAcc", 8f)  ;
			brakeDecrement = 100 ;
			nitrousForceMultipler = 15 ;
			nitrousforceAdder = 2000 ;

		}
		
		else if(gameObject.name == "Audi" || gameObject.name == "Audi(Clone)")
		{
			rigidbody.centerOfMass = new Vector3(0,0.01534915f,0.4308391f);
			forceAddition = PlayerPrefs.GetFloat ("AudiForceAdd", 3000f) ;
			forceIncrementer = PlayerPrefs.GetFloat ("AudiAcc", 7f)  ;
			brakeDecrement = 100 ;
			nitrousForceMultipler = 20 ;
			nitrousforceAdder = 2000 ;

		}
		
		else if(gameObject.name == "BMW" || gameObject.name == "BMW(Clone)")
		{
			rigidbody.centerOfMass = new Vector3(0,-0.09799242f,-0.1491323f);
			forceAddition = PlayerPrefs.GetFloat ("BMWForceAdd", 5000f) ;
			forceIncrementer = PlayerPrefs.GetFloat ("BMWAcc", 6f)  ;
			brakeDecrement = 100 ;
			nitrousForceMultipler = 20 ;
			nitrousforceAdder = 2000 ;

		}
		
		else if(gameObject.name == "Benz" || gameObject.name == "Benz(Clone)")
		{
			rigidbody.centerOfMass = new Vector3(0,-0.02546692f,0.2173038f);
			forceAddition = PlayerPrefs.GetFloat ("BenzForceAdd", 8000f) ;
			forceIncrementer = PlayerPrefs.GetFloat ("BenzAcc", 5f)  ;
			brakeDecrement = 100 ;
			nitrousForceMultipler = 25 ;
			nitrousforceAdder = 2000 ;

		}
				
		velText = GameObject.Find("velocityText").guiText;
		
		// The base force is the car's weight. For example, mass 1500 gives 14700, and with the
		// Porsche default forceAddition of 2000, maxForce is 16700.
		initialForce = rigidbody.mass * 9.8f;
		force = initialForce;
		maxForce = force + forceAddition;
		
		maxNitrousTimer = 50f;
		nitrousTimer = 0f;
		nitrousCounter = 5f;
	
		// Skid trails start hidden. Long turns and heavy braking switch them on.
		leftWheel.enabled = false;
		rightWheel.enabled = false;
		
		nitrousBackgroundImage = GameObject.Find ("blackColor").guiTexture;
		nitrousColorImage = GameObject.Find ("orangeColor").guiTexture;
		nitrousPixelRect = nitrousBackgroundImage.pixelInset;
		// The orange bar starts empty and can grow to the full height of the black background.
		nitrousPixelRect.height = 0;
		maxNitrousHeight = nitrousBackgroundImage.pixelInset.height;
		nitrousHeight = 0;
		
		nitrousApplied = false;
		nitrousPickedUp = false;
		

		// Every object tagged Particle is treated as a nitrous emitter and stays silent until a
		// boost runs fast enough.
		nitrousParticles = GameObject.FindGameObjectsWithTag ("Particle");
		
		for (int i = 0; i<nitrousParticles.Length; i++)
		{
			nitrousParticles[i].particleEmitter.emit = false;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		// While paused2 is set, the wheel and sound scripts get speed 0, and no input, force or
		// gauge change happens.
		if(!PausingApplication.paused2)
		{
			checkInput();
			
			WheelRotationScript.carSpeed = rigidbody.velocity.magnitude;
			calFPS = 1/Time.deltaTime;
		    
			// Velocity in the car's local frame, where z is forward speed and is negative when
			// rolling backward. It is computed after checkInput, so braking and steering read the
			// previous frame's value.
			velocityVec = transform.InverseTransformDirection(rigidbody.velocity);
			
			if(nitrousTimer > maxNitrousTimer)
			{
				nitrousTimer = maxNitrousTimer;
				
			}
			
			// Once the timer is spent, the strong-push counter is refilled for the next boost.
			if(nitrousTimer <= 0)
			{
				nitrousCounter = 5;
				nitrousTimer = 0f;
			}
			
			// The boost keeps running on every frame after its trigger until ApplyNitrousForce
			// empties the gauge.
			if(nitrousApplied)
			{
				ApplyNitrousForce();
			}
			
			if(nitrousPickedUp)
			{
				// Each pickup adds a fifth of the bar, capped at full, so five pickups fill an
				// empty bar.
				nitrousHeight += maxNitrousHeight/5;
				
				if (nitrousHeight > maxNitrousHeight)
				{
					nitrousHeight = maxNitrousHeight;
				}
				
				nitrousPickedUp = false;
			}
			
			//to avoid slowdown after respawning of car
			if(CarRespwanScript.INITIALSPEED)
			{
				// Consumes the one-shot flag that respwan sets. The car restarts from rest with
				// force back at its weight base.
				rigidbody.velocity = Vector3.zero;
				force = initialForce;
				CarRespwanScript.INITIALSPEED = false;
			}
			
			nitrousPixelRect.height = nitrousHeight;
			nitrousColorImage.pixelInset = nitrousPixelRect;
			
			SingletonSoundClassScript.carSpeed = rigidbody.velocity.magnitude;
		}
		else
		{
			WheelRotationScript.carSpeed = 0 ;
			SingletonSoundClassScript.carSpeed = 0;
		}
	}
	
	/// <summary>
	/// On Windows, Space brakes and otherwise the car accelerates, so every frame gets either
	/// forward push or braking. The method ends by showing the speed on the velocity text.
	/// </summary>
	void checkInput()
	{
		if(Application.platform == RuntimePlatform.WindowsWebPlayer || Application.platform ==  RuntimePlatform.WindowsEditor
			|| Application.platform == RuntimePlatform.WindowsPlayer)
		{
			if(Input.GetKey(KeyCode.Space))
			{
				applyBrakes();
			}
			else
			{
				accelerate();
				DriverCharAnimation.reverse = false;
	
			}
			
			// GetKeyDown is true only on the frame of the press. The boost then continues through
			// nitrousApplied, while the nitrous animation flags are cleared on every other frame.
			if(Input.GetKeyDown(KeyCode.S))
			{		
				applyNitrous();
			}
			else
			{
				DriverCharAnimation.nitrous = false;
				FemaleCharAnimation.nitrous = false;
			}

			// Right wins when both arrows are held. With neither held, torque is zeroed and the
			// trails are hidden unless the car is braking.
			if((Input.GetKey (KeyCode.RightArrow) && (!PausingApplication.paused)))
			{
				turnRightLong();
				DriverCharAnimation.leftTurn = false;
				FemaleCharAnimation.leftTurn = false;
			}
			else if((Input.GetKey (KeyCode.LeftArrow) && (!PausingApplication.paused)))
			{
				turnLeftLong();
				DriverCharAnimation.rightTurn = false;
				FemaleCharAnimation.rightTurn = false;
			}
			else
			{
				torque = 0;
				DriverCharAnimation.leftTurn = false;
				DriverCharAnimation.rightTurn = false;
				FemaleCharAnimation.leftTurn = false;
				FemaleCharAnimation.rightTurn = false;
				
				
				if(!braked)
				{
					leftWheel.enabled = false;
					rightWheel.enabled = false;
				}
			}
			
		}
		
		else if(Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android
			|| Application.platform == RuntimePlatform.WP8Player )
		{
			// Brake beats nitrous, and frames spent on nitrous skip acceleration.
			if(BrakeAndNitrousGUIScript.applyBrake)
			{
				applyBrakes();
			}
			
			else if(BrakeAndNitrousGUIScript.applyNitrous)
			{
				applyNitrous();
			}
			else
			{
				accelerate();
				
				BrakeAndNitrousGUIScript.applyBrake = false;
				BrakeAndNitrousGUIScript.applyNitrous = false;
				
				DriverCharAnimation.nitrous = false;
				FemaleCharAnimation.nitrous = false;
			}
			
			// Mode 0 is tilt steering. An x between 0.15 and 0.4 gives a gentle turn, beyond 0.4
			// gives a long turn, and anything else counts as straight, including exactly ±0.4 and
			// ±0.15.
			if(ControlChangingScript.CONTROLVALUE == 0 )
			{
				if (Input.acceleration.x > 0.15f && Input.acceleration.x < 0.4f)
				{
					turnRight();
				}
				
				else if(Input.acceleration.x > 0.4f )
				{
					turnRightLong();
					DriverCharAnimation.leftTurn = false;
					FemaleCharAnimation.leftTurn = false;
				}
				else if (Input.acceleration.x < -0.15f && Input.acceleration.x > -0.4f)
				{
					turnLeft();
				}
				
				else if(Input.acceleration.x < -0.4f )
				{
					turnLeftLong();
					DriverCharAnimation.rightTurn = false;
					FemaleCharAnimation.rightTurn = false;
				}
				else
				{
					torque = 0;
					DriverCharAnimation.leftTurn = false;
					DriverCharAnimation.rightTurn = false;
					WheelRotationScript.turnWheelLeft = false;
					WheelRotationScript.turnWheelRight = false;
					FemaleCharAnimation.leftTurn = false;
					FemaleCharAnimation.rightTurn = false;
					
					
					if(!braked)
					{
						leftWheel.enabled = false;
						rightWheel.enabled = false;
					}
					
					if(velocityVec.z > 0)
					{
						DriverCharAnimation.reverse = false;
					}
				}
			}
			
			
			else if(ControlChangingScript.CONTROLVALUE == 1 )
			{
				// Right and left are tested separately, so pressing both applies both turns in one
				// frame.
				if(ArrowButtonFunctionality.rightButtonPressed)
				{
					turnRightLong();
					DriverCharAnimation.leftTurn = false;
					FemaleCharAnimation.leftTurn = false;

				}
				else
				{
					torque = 0;
					DriverCharAnimation.rightTurn = false;
					WheelRotationScript.turnWheelLeft = false;
					WheelRotationScript.turnWheelRight = false;
					FemaleCharAnimation.rightTurn = false;
					
					
					if(!braked)
					{
						leftWheel.enabled = false;
						rightWheel.enabled = false;
					}
					
					if(velocityVec.z > 0)
					{
						DriverCharAnimation.reverse = false;
					}
					
					ArrowButtonFunctionality.rightButtonPressed = false;
					
				}
				
				if(ArrowButtonFunctionality.leftButtonPressed)
				{
					turnLeftLong();
					DriverCharAnimation.rightTurn = false;
					FemaleCharAnimation.rightTurn = false;

				}
				
				else
				{
					torque = 0;
					DriverCharAnimation.leftTurn = false;
					WheelRotationScript.turnWheelLeft = false;
					// A right turn this frame keeps its wheel and skid trails.
					if(!ArrowButtonFunctionality.rightButtonPressed)
						WheelRotationScript.turnWheelRight = false;
					FemaleCharAnimation.leftTurn = false;
					
					
					if(!braked && !ArrowButtonFunctionality.rightButtonPressed)
					{
						leftWheel.enabled = false;
						rightWheel.enabled = false;
					}
					
					if(velocityVec.z > 0)
					{
						DriverCharAnimation.reverse = false;
					}
					
					ArrowButtonFunctionality.leftButtonPressed = false;
				}
				
			}
			 
		}
		
		// The shown speed is three times the Rigidbody speed, truncated. For example, 12.4 becomes
		// 37.
		speed = (int)(3*rigidbody.velocity.magnitude);
		velText.guiText.text = "" + speed;
	}
	
	/// <summary>
	/// Adds forceIncrementer each frame while force is at or below maxForce, so force can exceed
	/// the cap by one step for a frame before the else branch pins it. With the Ferrari default of
	/// 10 per frame, going from 9800 to 10800 takes about 100 frames. The second check keeps force
	/// from staying under mass times 9.8 minus 2000 after braking has drained it.
	/// </summary>
	void accelerate()
	{
		if(force <= maxForce)
		{
			force += forceIncrementer;
			
			if(force <= rigidbody.mass * 9.8f - 2000f)
			{
				force = rigidbody.mass * 9.8f - 2000f; 
			}
		}
		else
		{
			force = maxForce;
		}
		
		
		// Clearing braked lets long turns show skid trails again.
		braked = false;	
		rigidbody.AddForce(transform.forward * force);
	}
	
	/// <summary>
	/// Above 5000, braking pushes back with the current force and drains it by brakeDecrement per
	/// frame, with trails shown. For example, 10800 takes 58 frames to reach 5000. At 5000 or
	/// below, it pushes back with maxForce/3, adds stronger pushes above forward speeds of 5 and
	/// 10, and flags reverse once the car moves backward. The maxForce/3 push keeps acting while
	/// the car backs up.
	/// </summary>
	void applyBrakes()
	{
		if(force <= 5000f)
		{
			rigidbody.AddForce(-transform.forward * maxForce/ 3 );
			
			if(velocityVec.z < 0)
			{
				DriverCharAnimation.reverse = true;
			}
			else if(velocityVec.z > 10)
			{
				rigidbody.AddForce(-transform.forward * maxForce * 3);
			}
			else if(velocityVec.z > 5)
			{
				rigidbody.AddForce(-transform.forward * maxForce );
			}
			
			leftWheel.enabled = false;
			rightWheel.enabled = false;
		}
		else
		{
			rigidbody.AddForce(-transform.forward * force);
			force -= brakeDecrement;    
			leftWheel.enabled = true;
			rightWheel.enabled = true;
		}
		
		// The brake sound plays only above speed 40, which shows as 120 on the display.
		if(rigidbody.velocity.magnitude > 40)
		{
			SingletonSoundClassScript.PlayBrake = true;
		}
		else
		{
			SingletonSoundClassScript.PlayBrake = false;
		}
		
		braked = true;
	}
	
	/// <summary>
	/// Gentle turn: torque of mass × rotationSpeed × 0.5 scaled by frame time, plus a direct 0.25
	/// degree yaw. The Euler write also zeroes pitch and roll.
	/// </summary>
	void turnRight()
	{
		torque = 0.5f;
		torque = rigidbody.mass * rotationSpeed * torque;
		rigidbody.AddTorque(transform.up * torque * Time.deltaTime);
		transform.localEulerAngles = new Vector3(0,transform.localEulerAngles.y + 0.25f,0);
	}
	
	/// <summary>
	/// Presses the car down, applies full torque and 1 degree of yaw per frame, drags it back with
	/// a third of force, and bleeds force by 3 while force is at or above the weight base. Trails
	/// and turn flags show only when the car is not braking.
	/// </summary>
	void turnRightLong()
	{
		rigidbody.AddForce(-transform.up * 100000f);
		torque = 1f;	
		
		FemaleCharAnimation.rightTurn = true;
		
		torque = rigidbody.mass * rotationSpeed * torque;
		rigidbody.AddTorque(transform.up * torque * Time.deltaTime);
		rigidbody.AddForce(-transform.forward * (force/3));
		
		if(force >= rigidbody.mass * 9.8f)
		{
			force -= 3f;
		}
		
		transform.localEulerAngles = new Vector3(0,transform.localEulerAngles.y + 1f,0);

		if(!braked)
		{
			DriverCharAnimation.reverseRight = false;
			DriverCharAnimation.rightTurn = true;
			WheelRotationScript.turnWheelRight = true;
			leftWheel.enabled = true;
			rightWheel.enabled = true;
	
		}
		
	}
	
	/// <summary>
	/// Mirrors turnRight with negative torque and yaw.
	/// </summary>
	void turnLeft()
	{
		torque = -0.5f;
		torque = rigidbody.mass * rotationSpeed * torque;
		rigidbody.AddTorque(transform.up * torque * Time.deltaTime);
		transform.localEulerAngles = new Vector3(0, transform.localEulerAngles.y - 0.25f, 0);
	}
	
	/// <summary>
	/// Mirrors turnRightLong with negative torque and yaw, and with the left-side flags.
	/// </summary>
	void turnLeftLong()
	{
		rigidbody.AddForce(-transform.up * 100000f);
		torque = -1f;
		
		FemaleCharAnimation.leftTurn = true;
		
		torque = rigidbody.mass * rotationSpeed * torque;
		rigidbody.AddTorque(transform.up * torque * Time.deltaTime);
		rigidbody.AddForce(-transform.forward * (force/3));
		
		if(force >= rigidbody.mass * 9.8f)
		{
			force -= 3f;
		}
		
		transform.localEulerAngles = new Vector3(0,transform.localEulerAngles.y - 1f,0);
		
		if(!braked)
		{
			DriverCharAnimation.reverseLeft = false;
			DriverCharAnimation.leftTurn = true;
			WheelRotationScript.turnWheelLeft = true;
			leftWheel.enabled = true;
			rightWheel.enabled = true;
		}
		
	}
	
	/// <summary>
	/// Only arms the boost when the timer has charge. The push happens in ApplyNitrousForce,
	/// starting in the same Update.
	/// </summary>
	void applyNitrous()
	{
		
		if(nitrousTimer > 0)
		{
		    SingletonSoundClassScript.PlayNitrous = true;
			nitrousApplied = true;
		}
		
	}
	
	/// <summary>
	/// The gauge drains by 0.75 per frame and the timer by 0.5, each on its own scale. The first
	/// nitrousCounter frames push with maxForce × multiplier and later frames with maxForce +
	/// nitrousforceAdder. For example, a Ferrari maxForce of 10800 gives 108000, then 12800.
	/// </summary>
	void ApplyNitrousForce()
	{
		// An empty gauge ends the boost and its effects. The push below still runs on this last
		// frame if the timer has charge.
		if(nitrousHeight <= 0)
		{
			nitrousHeight = 0;
			nitrousApplied = false;
			NitrousCameraEffectScript.nitrousApplied = false;
			for (int i = 0; i<nitrousParticles.Length; i++)
			{
				nitrousParticles[i].particleEmitter.emit = false;
			}

		}
		else
		{
			nitrousHeight -= 0.75f;
		}
		
		// Visual effects show only above speed 20, so a boost from standstill pushes without
		// effects. Once the gauge has emptied they stay off.
		if(rigidbody.velocity.magnitude >= 20 && nitrousTimer > 0 && nitrousApplied)
		{
			DriverCharAnimation.nitrous = true;
			FemaleCharAnimation.nitrous = true;
			NitrousCameraEffectScript.nitrousApplied = true;
			
			for (int i = 0; i<nitrousParticles.Length; i++)
			{
				nitrousParticles[i].particleEmitter.emit = true;
			}
			
		}

		if(nitrousTimer > 0)
		{
			if(nitrousCounter > 0)
			{
				rigidbody.AddForce(transform.forward * (maxForce * nitrousForceMultipler ));
				
				nitrousCounter --;
			}
			
			else
			{
				rigidbody.AddForce(transform.forward * (maxForce + nitrousforceAdder ));

			}
			
			// A full timer of 50 empties after 100 pushing frames.
			nitrousTimer -= 0.5f;

		}
		
	}	
}

/*
 * Slows a car when it enters a trigger tagged "Brake": it is pushed backward and twisted about its
 * up axis, and both wheel trails are shown until Update hides them three seconds later.
 */
using UnityEngine;

public class AddingBrakeToAiCars : MonoBehaviour 
{

	
	public TrailRenderer leftWheelTrail;
	public TrailRenderer rightWheelTrail;

	public float forceMultiplier;
	public float torqueMultiplier;

	private float timeCounter;
	private float timeLimit;
	
	// Use this for initialization
	void Start () {
		
		leftWheelTrail.renderer.enabled = false;
		rightWheelTrail.renderer.enabled = false;
		timeCounter =0f;
		timeLimit =3f;
	}
	
	// Update is called once per frame
	void Update () {
		
		
		// The timer runs only while the left trail shows, and no brake hit resets it, so a second
		// hit mid-count keeps the first deadline.
		if(leftWheelTrail.renderer.enabled)
		{
			if(timeCounter >=timeLimit)
			{
				leftWheelTrail.renderer.enabled = false;
				rightWheelTrail.renderer.enabled = false;
				timeCounter = 0;
			}
			else
			{
				timeCounter+=Time.deltaTime;
			}
		}
	}
	
	void OnTriggerEnter(Collider obj)
	{
		if(obj.gameObject.tag == "Brake")
		{
			rigidbody.AddForce(-transform.forward * rigidbody.mass * forceMultiplier);
			rigidbody.AddTorque(transform.up* rigidbody.mass * torqueMultiplier);
			
			leftWheelTrail.renderer.enabled = true;
			rightWheelTrail.renderer.enabled = true;
				
				
	
		}
		
	}//end of on trigger enter
}

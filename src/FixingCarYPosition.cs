/*
 * Holds the car near its starting height. More than 0.15 above it gets a downward push each frame,
 * 0.15 or more below it snaps back, and more than 3.0 above it also snaps back.
 */
using UnityEngine;

public class FixingCarYPosition : MonoBehaviour
{
	public float yPos ;
	private Vector3 carPos;
	public float tempYpos;
	// Use this for initialization
	void Start ()
	{
		yPos = transform.position.y ;
		tempYpos = yPos;
	}
	
	// Update is called once per frame
	void Update ()
	{
		tempYpos = transform.position.y;
		
		if(tempYpos > yPos + 0.15f)
		{
			rigidbody.AddForce(-transform.up * 100000f);
		}
		else if (tempYpos <= yPos - 0.15f)
		{
			carPos = transform.position;
			carPos.y = yPos;
			transform.position = carPos;
		}
		
		if(tempYpos > yPos + 3.0f )
		{
			carPos = transform.position;
			carPos.y = yPos;
			transform.position = carPos;
		}
	}
	
	void LateUpdate()
	{
		
	}
}

/*
 * Sets the rigidbody velocity every frame. Arrow keys move speed by one per frame, kept between 0
 * and 100, and the velocity points along world z only.
 */
using UnityEngine;



public class NewCarMovement : MonoBehaviour
{

	public Vector3 moveDirection; 
	public  float speed;
	// Use this for initialization
	void Start ()
	{
		moveDirection = transform.forward;
		speed = 10;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetKey (KeyCode.UpArrow)) {
			if (speed >= 100)
				speed = 100;
			else
				speed++;
		}
			
		if (Input.GetKey (KeyCode.DownArrow)) {
			if (speed > 0)
				speed--;
			else
				speed = 0;
		}

		moveDirection = transform.forward;
		// With speed 10 and forward (0,0,1), velocity becomes (0,0,11).
		moveDirection.z += speed;
		moveDirection.x = 0;
		moveDirection.y = 0;
		rigidbody.velocity = moveDirection;
	}
}

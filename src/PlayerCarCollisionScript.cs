/*
 * Casts short rays sideways from child objects of the player's car and pushes or turns the
 * parent's rigidbody when a ray hits something tagged Track or AICar. Each instance sits on one
 * child, and Start reads that child's tag to turn on at most one role flag. Update then runs only
 * the block for that flag, on every frame. Most responses depend on whether the parent moves
 * faster than 20 units per second, with harder pushes at speed. A child whose tag matches no role
 * does nothing.
 */
using UnityEngine;

public class PlayerCarCollisionScript : MonoBehaviour {

	/// <summary>
	/// Start only ever sets a flag to true; because the fields are public, a flag ticked in the
	/// Inspector would also run its block.
	/// </summary>
	public bool left;
	public bool right;
	public bool frontLeft;
	public bool frontRight;
	public bool backLeft;
	public bool backRight;
	public bool middleLeft;
	public bool middleRight;
	public bool blCollider;
	public bool brCollider;
	private RaycastHit hitLeft;
	private RaycastHit hitRight;
	private RaycastHit hitFront;
	private RaycastHit hitFrontLeft;
	private RaycastHit hitBL;
	private RaycastHit hitBR;
	private RaycastHit hitMiddleL;
	private RaycastHit hitMiddleR;
	private RaycastHit backLHit;
	private RaycastHit backRHit;
	
	// Use this for initialization
	void Start () {
		if(this.gameObject.transform.tag=="LeftCollider")
		{
						left=true;
		}
		else if(this.gameObject.transform.tag=="RightCollider"){
			right=true;
		}
		else if(this.gameObject.transform.tag=="FrontLeftCollider")
		{
			frontLeft=true;		
		}
		else if(this.gameObject.transform.tag=="FrontRightCollider")
		{
			frontRight=true;		
		}
		else if(this.gameObject.transform.tag=="BackRightCollider")
		{
			backRight=true;		
		}
		else if(this.gameObject.transform.tag=="BackLeftCollider")
		{
			backLeft=true;		
		}
		else if(this.gameObject.transform.tag=="MiddleLeftCollider")
		{
			middleLeft=true;		
		}
		else if(this.gameObject.transform.tag=="MiddleRightCollider")
		{
			middleRight=true;		
		}
		else if(this.gameObject.transform.tag=="BackRCollider")
		{
			brCollider=true;		
		}
		else if(this.gameObject.transform.tag=="BackLCollider")
		{
			blCollider=true;		
		}

	}
	
	// Update is called once per frame
	void Update () {
		if(this.blCollider){

			// Rear rays cast 0.75 units along the child's local right axis. An AI car hit here
			// pushes the car forward with 10000 and turns it 2.5 degrees: left for this collider
			// and right for the BackR one.
			if (Physics.Raycast(transform.position, transform.right, out backLHit, 0.75f)) {
				if (backLHit.collider.gameObject.tag == "AICar") {
					this.transform.parent.rigidbody.AddForce (this.transform.parent.transform.forward * 10000);
					this.transform.parent.transform.Rotate (0, -2.5f, 0);
				}
			}
		}
		if(this.brCollider){
			if (Physics.Raycast(transform.position, transform.right, out backRHit, 0.75f)) {
				if (backRHit.collider.gameObject.tag == "AICar") {
					this.transform.parent.rigidbody.AddForce (this.transform.parent.transform.forward * 10000);
					this.transform.parent.transform.Rotate (0, 2.5f, 0);
				}
			}
		}

		if (left) {
			// Casts 0.75 units to the child's left. The parent turns 2.5 degrees on every frame
			// the ray keeps hitting, so the total turn grows with frame rate.
			if (Physics.Raycast(transform.position, -transform.right, out hitLeft, 0.75f)) {
				if (hitLeft.collider.gameObject.tag == "Track") {
					this.gameObject.transform.parent.transform.Rotate(0, 2.5f, 0);
					// Above 20 units per second the sideways push doubles from 50000 to 100000, in
					// the parent's right direction, away from a left-side hit.
					if(this.transform.parent.rigidbody.velocity.magnitude>20){
						this.transform.parent.transform.rigidbody.AddForce(this.transform.parent.transform.right*100000);}
					else{
						this.transform.parent.transform.rigidbody.AddForce(this.transform.parent.transform.right*50000);}
				}
				if(hitLeft.collider.gameObject.tag=="AICar")
				{
					this.gameObject.transform.parent.transform.Rotate(0,1.5f,0);
					// Both cars are turned apart: the player 1.5 degrees and the AI car 0.5
					// degrees the other way. At speed the AI car turns 2 degrees more, 2.5 in
					// total.
					hitLeft.transform.Rotate(0,-0.5f,0);
					if(this.transform.parent.rigidbody.velocity.magnitude>20){
					// At speed the player is also slowed by a backward force while being pushed
					// right.
					this.transform.parent.rigidbody.AddForce(-this.transform.parent.transform.forward*20000);
					this.transform.parent.transform.rigidbody.AddForce(this.transform.parent.transform.right*100000);
					hitLeft.transform.Rotate(0,-2,0);}
				
				}
			}
		}

		// This mirrors the left block: the ray runs along the local right axis, and the turns and
		// pushes have opposite signs.
		if (right) {
			if (Physics.Raycast(transform.position, transform.right, out hitRight, 0.75f)) {
				if (hitRight.collider.gameObject.tag == "Track") {
					this.gameObject.transform.parent.transform.Rotate(0, -2.5f, 0);
					if(this.transform.parent.rigidbody.velocity.magnitude>20){

						this.transform.parent.transform.rigidbody.AddForce(-this.transform.parent.transform.right*100000);}
					else{
						this.transform.parent.transform.rigidbody.AddForce(-this.transform.parent.transform.right*50000);}
				}
				if(hitRight.collider.gameObject.tag=="AICar")
				{
					this.gameObject.transform.parent.transform.Rotate(0,-1.5f,0);
					hitRight.transform.Rotate(0,0.5f,0);
					if(this.transform.parent.rigidbody.velocity.magnitude>20){
						
						this.transform.parent.rigidbody.AddForce(-this.transform.parent.transform.forward*20000);
						this.transform.parent.transform.rigidbody.AddForce(-this.transform.parent.transform.right*100000);
						hitRight.transform.Rotate(0,2,0);}
					
				}
			}
		}
		if(frontRight)
		{
			// Front rays are 1 unit long and turn the car 10 degrees per frame on a Track hit,
			// four times the side turn.
			if(Physics.Raycast(transform.position,transform.right,out hitFront,1f))
			{
				if (hitFront.collider.gameObject.tag == "Track") {
					this.gameObject.transform.parent.transform.Rotate(0, -10, 0);
					// The speed cut-off here is 10 rather than 20; below it the car is pushed
					// backward instead of sideways.
					if(this.transform.parent.rigidbody.velocity.magnitude>10){
						this.transform.parent.transform.rigidbody.AddForce(-this.transform.parent.transform.right*100000);}
					else{
						this.transform.parent.rigidbody.AddForce(-this.transform.parent.transform.forward*10000);}
				}
				if(hitFront.collider.gameObject.tag=="AICar")
				{
					// An AI car ahead uses the cut-off of 20: a sideways push above it and a
					// backward push below.
					if(this.transform.parent.rigidbody.velocity.magnitude>20){
					this.transform.parent.transform.rigidbody.AddForce(-this.transform.parent.transform.right*100000);}
					else{

					this.transform.parent.rigidbody.AddForce(-this.transform.parent.transform.forward*10000);}
				}
			}
		}

		if(frontLeft)
		{
			if(Physics.Raycast(transform.position,transform.right,out hitFrontLeft,1f))
			{
				if (hitFrontLeft.collider.gameObject.tag == "Track") {
					this.gameObject.transform.parent.transform.Rotate(0, 10, 0);
					// On this side a Track hit only brakes the car backward, with 20000 at speed
					// and 10000 otherwise, besides the 10-degree turn.
					if(this.transform.parent.rigidbody.velocity.magnitude>10){
						this.transform.parent.rigidbody.AddForce(-this.transform.parent.transform.forward*20000);
					}
					else{
						this.transform.parent.rigidbody.AddForce(-this.transform.parent.transform.forward*10000);
					}

				}
				if(hitFrontLeft.collider.gameObject.tag=="AICar")
				{
					if(this.transform.parent.rigidbody.velocity.magnitude>20){
						// An AI car ahead only brakes the car, with 30000 at speed.
						this.transform.parent.rigidbody.AddForce(-this.transform.parent.transform.forward*30000);
					}
					else{
						this.transform.parent.rigidbody.AddForce(-this.transform.parent.transform.forward*10000);
					}

				}


			}
		}

		if(backLeft)
		{
			if(Physics.Raycast(transform.position,-transform.right,out hitBL,0.75f))
			{
				if (hitBL.collider.gameObject.tag == "Track") {
					// Rear corner rays push sideways without turning: 100000 at speed, otherwise
					// 20000.
					if(this.transform.parent.rigidbody.velocity.magnitude>20){
					this.transform.parent.transform.rigidbody.AddForce(this.transform.parent.transform.right*100000);}
						else{
							this.gameObject.transform.parent.rigidbody.AddForce(this.transform.parent.transform.right*20000);}
				}
				if (hitBL.collider.gameObject.tag == "AICar") {

					// An AI car at this corner always gets a flat push of 30000, whatever the
					// speed.
					this.gameObject.transform.parent.rigidbody.AddForce(this.transform.parent.transform.right*30000);
				}
			}
		}

		if(backRight)
		{
			if(Physics.Raycast(transform.position,transform.right,out hitBR,0.75f))
			{
				if (hitBR.collider.gameObject.tag == "Track") {
					if(this.transform.parent.rigidbody.velocity.magnitude>20){
						// This is the same as back-left with the push reversed, toward the car's
						// left.
						this.transform.parent.transform.rigidbody.AddForce(-this.transform.parent.transform.right*100000);}
					else{
						this.gameObject.transform.parent.rigidbody.AddForce(-this.transform.parent.transform.right*20000);}
				}
				if (hitBR.collider.gameObject.tag == "AICar") {
					
					this.gameObject.transform.parent.rigidbody.AddForce(-this.transform.parent.transform.right*30000);
				}
			}
		}

		if(middleLeft){
			if(Physics.Raycast(transform.position,-transform.right,out hitMiddleL,0.75f))
			{
				// Middle rays brake with 20000 backward and push 100000 sideways at speed, or push
				// only 50000 sideways when slower.
				if (hitMiddleL.collider.gameObject.tag == "Track") {
					if(this.transform.parent.rigidbody.velocity.magnitude>20){
						this.transform.parent.rigidbody.AddForce(-this.transform.parent.transform.forward*20000);
						this.transform.parent.transform.rigidbody.AddForce(this.transform.parent.transform.right*100000);}
					else{
						this.transform.parent.transform.rigidbody.AddForce(this.transform.parent.transform.right*50000);}
				}
				if(hitMiddleL.collider.gameObject.tag=="AICar")
				{
					// Against an AI car the middle rays push forward, not backward. The AI car is
					// turned 0.5 degrees, then at speed 2 degrees the other way, a net 1.5.
					hitMiddleL.transform.Rotate(0,0.5f,0);
					if(this.transform.parent.rigidbody.velocity.magnitude>20){
						this.transform.parent.rigidbody.AddForce(this.transform.parent.transform.forward*20000);
						this.transform.parent.transform.rigidbody.AddForce(this.transform.parent.transform.right*100000);
						hitMiddleL.transform.Rotate(0,-2,0);}
					
				}

			}
		}


		if(middleRight){
			if(Physics.Raycast(transform.position,transform.right,out hitMiddleR,0.75f))
			{
				if (hitMiddleR.collider.gameObject.tag == "Track") {
					if(this.transform.parent.rigidbody.velocity.magnitude>20){
						this.transform.parent.rigidbody.AddForce(-this.transform.parent.transform.forward*20000);
						this.transform.parent.transform.rigidbody.AddForce(-this.transform.parent.transform.right*100000);}
					else{
						this.transform.parent.transform.rigidbody.AddForce(-this.transform.parent.transform.right*50000);}
				}
				if(hitMiddleR.collider.gameObject.tag=="AICar")
				{
					// The pattern matches the middle-left block, but both turns share a sign, so
					// at speed the AI car turns 2.5 degrees in total.
					hitMiddleR.transform.Rotate(0,0.5f,0);
					if(this.transform.parent.rigidbody.velocity.magnitude>20){
						this.transform.parent.rigidbody.AddForce(this.transform.parent.transform.forward*20000);
						this.transform.parent.transform.rigidbody.AddForce(-this.transform.parent.transform.right*100000);
						hitMiddleR.transform.Rotate(0,2,0);}
					
				}
			}
		
		}
	}
}

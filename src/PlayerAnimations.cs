/*
 * Crossfades into slowed turn clips while the static flags are set, and left wins when both flags
 * are set. With neither set, it only resets the turn speeds to 1 and leaves the current clip
 * playing.
 */
using UnityEngine;

public class PlayerAnimations : MonoBehaviour
{
	public static bool leftTurn = false;
	public static bool rightTurn;
	// Use this for initialization
	void Start ()
	{
		animation["Idle"].wrapMode = WrapMode.Loop;
		animation["leftTurn"].wrapMode = WrapMode.Once;
		animation["rightTurn"].wrapMode = WrapMode.Once;
		
		transform.animation.Play("Idle");
	}
	
	// Update is called once per frame
	void Update ()
	{	
		if(leftTurn)
		{
			transform.animation.CrossFade("leftTurn");
		    animation["leftTurn"].speed = 0.3f;

		}
		else if(rightTurn)
		{
			transform.animation.CrossFade("rightTurn");
			animation["rightTurn"].speed = 0.3f;
		}
		else
		{
			animation["rightTurn"].speed = 1;
			animation["leftTurn"].speed = 1;
		}
		
	}
}

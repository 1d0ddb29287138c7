/*
 * Plays a passenger's idle, turn and nitrous clips from static flags. Turns take priority over
 * nitrous, and when no flag is set, the speeds go back to 1 and idle is faded in. Awake clears the
 * flags so stale static values from before do not start a clip.
 */
using UnityEngine;

public class FemaleCharAnimation : MonoBehaviour
{
	public static bool leftTurn = false;
	public static bool rightTurn;
	public static bool nitrous;
	// Use this for initialization
	void Awake()
	{
		leftTurn = false;
		rightTurn = false;
		nitrous = false;
	}
	void Start ()
	{
		animation["idle"].wrapMode = WrapMode.Loop;
		animation["leftTurn"].wrapMode = WrapMode.Once;
		animation["rightTurn"].wrapMode = WrapMode.Once;
		animation["Nitrous"].wrapMode = WrapMode.Once;
		// Nitrous plays on layer 1, above the default-layer clips.
		animation["Nitrous"].layer = 1;
		
		transform.animation.Play("idle");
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
		else if (nitrous)
		{
			transform.animation.CrossFade("Nitrous");
			animation["Nitrous"].speed = 0.5f;
		}
		else
		{
			animation["rightTurn"].speed = 1;
			animation["leftTurn"].speed = 1;
			animation["Nitrous"].speed = 1;
			
			transform.animation.CrossFade("idle");
		}
		
	}
}

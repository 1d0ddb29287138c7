using UnityEngine;

/// <summary>
/// Turn flags take priority over nitrous, and nitrous over reverse. CarMovement writes the static
/// flags every frame.
/// </summary>
public class DriverCharAnimation : MonoBehaviour
{
	public static bool leftTurn = false;
	public static bool rightTurn;
	public static bool nitrous;
	public static bool reverse;
	public static bool reverseLeft;
	public static bool reverseRight;
	// Use this for initialization
	void Awake()
	{
		// Awake and Start both clear the statics left over from a previous scene, because statics
		// outlive scene loads.
		leftTurn = false;
		rightTurn = false;
		nitrous = false;
		reverse = false;
		reverseLeft = false;
		reverseRight = false;
	}
	void Start ()
	{
		leftTurn = false;
		rightTurn = false;
		nitrous = false;
		reverse = false;
		
		animation["idle"].wrapMode = WrapMode.Loop;
		animation["leftTurn"].wrapMode = WrapMode.Once;
		animation["rightTurn"].wrapMode = WrapMode.Once;
		animation["nitrous"].wrapMode = WrapMode.Once;
		// The reverse clips hold their last frame. Reverse is on layer 1 at half weight so it
		// blends over the base pose.
		animation["reverse"].wrapMode = WrapMode.ClampForever;
		animation["leftReverse"].wrapMode = WrapMode.ClampForever;
		animation["rightReverse"].wrapMode = WrapMode.ClampForever;
		
		animation["nitrous"].layer = 1;
		animation["reverse"].layer = 1;
		animation["reverse"].weight = 0.5f;
		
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
			transform.animation.CrossFade("nitrous");
			animation["nitrous"].speed = 0.5f;
		}
		else if (reverse)
		{
			// The turning reverse branches below set the clip to Once; it holds its last frame again.
			animation["reverse"].wrapMode = WrapMode.ClampForever;
			transform.animation.CrossFade("reverse");
			animation["reverse"].speed = 0.5f;
		}
		else if (reverseLeft)
		{
			animation["reverse"].wrapMode = WrapMode.Once;
			animation["leftReverse"].speed = 0.3f;
			transform.animation.CrossFade("leftReverse");
		}
		
		else if (reverseRight)
		{
			animation["reverse"].wrapMode = WrapMode.Once;
			animation["rightReverse"].speed = 0.3f;
			transform.animation.CrossFade("rightReverse");
		}
	
		else if (!animation.IsPlaying("idle"))
		{
			// Stopping all clips and resetting speeds clears the 0.3 and 0.5 playback speeds
			// before idle resumes. An idle that plays already goes on.
			animation.Stop();
			animation["rightTurn"].speed = 1;
			animation["leftTurn"].speed = 1;
			animation["nitrous"].speed = 1;
			animation["reverse"].speed = 1;
			animation["leftReverse"].speed = 1;
			animation["rightReverse"].speed = 1;
			
			transform.animation.Play("idle");

		}
		
	}
}

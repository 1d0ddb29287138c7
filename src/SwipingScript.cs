/*
 * Turns the first touch into swipe flags that last one frame. Update clears the flags every frame,
 * so they are true only in the frame where the touch ends. A negative fingerDownTime means no
 * start point has been recorded.
 */
using UnityEngine;

public class SwipingScript : MonoBehaviour {

	public static bool swipeLeft=false;
	public static bool swipeRight;
	public static bool swipeUp;
	public static bool swipeDown;
	private Vector2 fingerDownPos;
	private float fingerDownTime=-1.0f;
	/// <summary>
	/// The vertical threshold is 20 px and the horizontal one is 35 px. For example, a touch from
	/// (100,100) to (150,110) has dx 50 &gt; 35, which gives swipeRight, and dy 10, which gives no
	/// vertical swipe. A diagonal swipe can set both axes.
	/// </summary>
	private float swipeThreshold=20f;
	private float swipeThreshold2 = 35f;
	void Start () {
		swipeLeft=false;
		swipeRight=false;
		swipeUp=false;
		swipeDown=false;
	}

	void Update () {
		swipeLeft=false;
		swipeRight=false;
		swipeUp=false;
		swipeDown=false;
		if(Input.touchCount>0)
		{
		 	Touch t = Input.GetTouch(0);
		 	if(t.phase==TouchPhase.Began || t.phase==TouchPhase.Moved)
			{
				if(fingerDownTime<0.0f)
				{
					fingerDownPos=t.position;
					fingerDownTime=Time.time;
				}
			}
			// A cancelled touch is no swipe, and the next one records its own start point.
			if(t.phase==TouchPhase.Canceled)
				fingerDownTime=-1f;
		 	if(t.phase==TouchPhase.Ended)
			{
				if((t.position.x - fingerDownPos.x)> swipeThreshold2)
				{
					swipeRight=true;
					swipeLeft=false;
				}
				else if((t.position.x - fingerDownPos.x)< - swipeThreshold2)
				{
					swipeLeft=true;
					swipeRight=false;
				}
				if((t.position.y - fingerDownPos.y)> swipeThreshold)
				{
					swipeUp=true;
					swipeDown=false;
				}
				else if((t.position.y - fingerDownPos.y)< -swipeThreshold)
				{
					swipeDown=true;
					swipeUp=false;
				}
				// Clears the start marker so the next touch records a new start point.
				fingerDownTime=-1f;
				
			}
		}
	}
}

/*
 * Runs a left or right arrow button, using the mouse on desktop and web players or the first touch
 * on mobile. Releasing over the button raises a static flag, which CarShowCaseScript consumes and
 * clears, and resets the car colour index. The GameObject's name decides which flag is raised.
 * When the button is not held, its texture blinks between the up and down images on two timers.
 */
using UnityEngine;

public class ArrowButtonFuntionality : MonoBehaviour {
	
	public Texture upButton;
	public Texture downButton;
	/// <summary>
	/// Each flag stays true until the showcase handles it and sets it back to false.
	/// </summary>
	public static bool LEFTBUTTON;
	public static bool RIGHTBUTTON;
	/// <summary>
	/// timer counts until the up image appears, and timer2 counts how long it stays before the down
	/// image returns and both timers reset. With timeLimit at 0.3, one blink cycle lasts about 0.6
	/// s.
	/// </summary>
	private float timer;
	private float timer2;
	public float timeLimit;
	// Use this for initialization
	void Start () {
		LEFTBUTTON=false;
		RIGHTBUTTON=false;
		// Overrides any value set in the inspector.
		timeLimit=0.3f;
	}
	
	// Update is called once per frame
	void Update () {
		if(Application.platform == RuntimePlatform.LinuxPlayer  ||
				Application.platform == RuntimePlatform.WindowsPlayer ||
				Application.platform == RuntimePlatform.OSXPlayer ||
				Application.platform == RuntimePlatform.WindowsEditor ||
				Application.platform == RuntimePlatform.WindowsWebPlayer ||
				Application.platform == RuntimePlatform.OSXWebPlayer)
		{
			if(Input.GetMouseButton(0))
			{
				if(guiTexture.HitTest(Input.mousePosition))
				{
					guiTexture.texture=downButton;
				}
			}
			else
			{
				// On desktop the blink runs only while the mouse button is up.
				timer+=Time.deltaTime;
				if(timer>=timeLimit)
				{
					guiTexture.texture=upButton;
					timer2+=Time.deltaTime;
					if(timer2>=timeLimit)
					{
						guiTexture.texture=downButton;
						timer=0;
						timer2=0;
					}
				}
			}
			if(Input.GetMouseButtonUp(0))
			{
				if(guiTexture.HitTest(Input.mousePosition))
				{
					buttonPressed();
				}
				// A release anywhere restores the up image, even when the press did not count.
				if(transform.name=="rightArrowButtonoff")
				{
					guiTexture.texture=upButton;
				}
				else
					if(transform.name=="leftArrowButtonoff")
					{
						guiTexture.texture=upButton;
					}
			}
		}
		if(Application.platform == RuntimePlatform.IPhonePlayer ||
				Application.platform == RuntimePlatform.Android ||
				Application.platform == RuntimePlatform.WP8Player)
		{
			if(Input.touchCount>0)
			{
				Touch t = Input.GetTouch(0);
				// Stationary keeps the down image showing while the finger rests on the button.
				if(t.phase == TouchPhase.Began || t.phase == TouchPhase.Stationary)
				{
					if(guiTexture.HitTest(t.position))
					{
						guiTexture.texture=downButton;
					}
				}
				if(t.phase == TouchPhase.Ended)
				{
						if(guiTexture.HitTest(t.position))
						{
							buttonPressed();
						}
					if(transform.name=="rightArrowButtonoff")
					{
						guiTexture.texture=upButton;
					}
					else
						if(transform.name=="leftArrowButtonoff")
						{
							guiTexture.texture=upButton;
						}
				}
			}
			// On mobile the blink timers run every frame, whether or not the button is being
			// touched.
			timer+=Time.deltaTime;
					if(timer>=timeLimit)
					{
						guiTexture.texture=upButton;
						timer2+=Time.deltaTime;
						if(timer2>=timeLimit)
						{
							guiTexture.texture=downButton;
							timer=0;
							timer2=0;
						}
					}
		}
	
	}
	/// <summary>
	/// Any other object name raises no flag but still resets the colour index.
	/// </summary>
	void buttonPressed()
	{
		if(transform.name=="rightArrowButtonoff")
		{
			RIGHTBUTTON=true;
			guiTexture.texture=upButton;
		}
		else
			if(transform.name=="leftArrowButtonoff")
			{
				LEFTBUTTON=true;
				guiTexture.texture=upButton;
			}
		carColorChanging.colorPointer=0;
	}
}

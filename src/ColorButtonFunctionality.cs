/*
 * Runs on each of four color buttons, named "1Color" to "4Color", and keeps their look in step
 * with two static indices: CarPointerForColor picks one of five cars and
 * carColorChanging.colorPointer picks one of four colors. Every frame a button shows its own up
 * texture for that car, then paints whichever button matches colorPointer with that button's own
 * down texture. Because each instance does both steps in one Update, the selected button ends the
 * frame pressed whatever order the instances run in. A click or an ending touch on a button then
 * sets colorPointer from the button's name.
 */
using UnityEngine;

public class ColorButtonFunctionality : MonoBehaviour {

	public Texture ferrariColorTex;
	public Texture porscheColorTex;
	public Texture audiColorTex;
	public Texture bmwColorTex;
	public Texture benzColorTex;

	public Texture ferrariColorDownTex;
	public Texture porscheColorDownTex;
	public Texture audiColorDownTex; 
	public Texture bmwColorDownTex;
	public Texture benzColorDownTex;
	
	public GUITexture color1Button;
	public GUITexture color2Button;
	public GUITexture color3Button;
	public GUITexture color4Button;
	
	/// <summary>
	/// Shared by all instances and set back to 0 by each one's Start, so a value written before
	/// those Starts is lost; values outside 0 to 4 leave every texture untouched.
	/// </summary>
	public static int CarPointerForColor;

	// Use this for initialization
	void Start () {
		
		CarPointerForColor = 0;
		
		// Buttons are found by these exact object names; if one is missing, GameObject.Find gives
		// null and the .guiTexture access here throws.
		color1Button = GameObject.Find("1Color").guiTexture;
		color2Button = GameObject.Find("2Color").guiTexture;
		color3Button = GameObject.Find("3Color").guiTexture;
		color4Button = GameObject.Find("4Color").guiTexture;

	}
	
	// Update is called once per frame
	void Update () {
		
		// Example: car 1 with colorPointer 2 makes this button show porscheColorTex, then sets
		// "3Color" to the Porsche down texture held by that button's own component.
		switch(CarPointerForColor)
		{
			case 0:
				guiTexture.texture = ferrariColorTex;
				
				if(carColorChanging.colorPointer ==0)
				{
					// The down texture is read from the target button's component, not this one,
					// so each button can carry a different pressed image per car.
					color1Button.guiTexture.texture = color1Button.GetComponent<ColorButtonFunctionality>().ferrariColorDownTex;
				}
				else if(carColorChanging.colorPointer ==1)
				{
					color2Button.guiTexture.texture = color2Button.GetComponent<ColorButtonFunctionality>().ferrariColorDownTex;
				}
				else if(carColorChanging.colorPointer ==2)
				{
					color3Button.guiTexture.texture = color3Button.GetComponent<ColorButtonFunctionality>().ferrariColorDownTex;
				}
				else if(carColorChanging.colorPointer ==3)
				{
					color4Button.guiTexture.texture = color4Button.GetComponent<ColorButtonFunctionality>().ferrariColorDownTex;
				}

			break;
		
			case 1:
				guiTexture.texture = porscheColorTex;
			
				if(carColorChanging.colorPointer ==0)
				{
					color1Button.guiTexture.texture = color1Button.GetComponent<ColorButtonFunctionality>().porscheColorDownTex;
				}
				else if(carColorChanging.colorPointer ==1)
				{
					color2Button.guiTexture.texture = color2Button.GetComponent<ColorButtonFunctionality>().porscheColorDownTex;
				}
				else if(carColorChanging.colorPointer ==2)
				{
					color3Button.guiTexture.texture = color3Button.GetComponent<ColorButtonFunctionality>().porscheColorDownTex;
				}
				else if(carColorChanging.colorPointer ==3)
				{
					color4Button.guiTexture.texture = color4Button.GetComponent<ColorButtonFunctionality>().porscheColorDownTex;
				}
			break;
		
			case 2:
				guiTexture.texture = audiColorTex;
			
				if(carColorChanging.colorPointer ==0)
				{
					color1Button.guiTexture.texture = color1Button.GetComponent<ColorButtonFunctionality>().audiColorDownTex;
				}
				else if(carColorChanging.colorPointer ==1)
				{
					color2Button.guiTexture.texture = color2Button.GetComponent<ColorButtonFunctionality>().audiColorDownTex;
				}
				else if(carColorChanging.colorPointer ==2)
				{
					color3Button.guiTexture.texture = color3Button.GetComponent<ColorButtonFunctionality>().audiColorDownTex;
				}
				else if(carColorChanging.colorPointer ==3)
				{
					color4Button.guiTexture.texture = color4Button.GetComponent<ColorButtonFunctionality>().audiColorDownTex;
				}
				break;
		
			case 3:
				guiTexture.texture = bmwColorTex;
			
				if(carColorChanging.colorPointer ==0)
				{
					color1Button.guiTexture.texture = color1Button.GetComponent<ColorButtonFunctionality>().bmwColorDownTex;
				}
				else if(carColorChanging.colorPointer ==1)
				{
					color2Button.guiTexture.texture = color2Button.GetComponent<ColorButtonFunctionality>().bmwColorDownTex;
				}
				else if(carColorChanging.colorPointer ==2)
				{
					color3Button.guiTexture.texture = color3Button.GetComponent<ColorButtonFunctionality>().bmwColorDownTex;
				}
				else if(carColorChanging.colorPointer ==3)
				{
					color4Button.guiTexture.texture = color4Button.GetComponent<ColorButtonFunctionality>().bmwColorDownTex;
				}
				break;
			
			case 4:
				guiTexture.texture = benzColorTex;
			
				if(carColorChanging.colorPointer ==0)
				{
					color1Button.guiTexture.texture = color1Button.GetComponent<ColorButtonFunctionality>().benzColorDownTex;
				}
				else if(carColorChanging.colorPointer ==1)
				{
					color2Button.guiTexture.texture = color2Button.GetComponent<ColorButtonFunctionality>().benzColorDownTex;
				}
				else if(carColorChanging.colorPointer ==2)
				{
					color3Button.guiTexture.texture = color3Button.GetComponent<ColorButtonFunctionality>().benzColorDownTex;
				}
				else if(carColorChanging.colorPointer ==3)
				{
					color4Button.guiTexture.texture = color4Button.GetComponent<ColorButtonFunctionality>().benzColorDownTex;
				}
				break;
		
		}

		checkForInput();
	}
	
	/// <summary>
	/// Desktop and Windows editor builds react on the frame the left mouse button goes down; phones
	/// react when the first touch ends. Any other platform matches neither branch.
	/// </summary>
	private void checkForInput()
	{
		if( Application.platform == RuntimePlatform.LinuxPlayer || Application.platform == RuntimePlatform.OSXPlayer ||
			Application.platform == RuntimePlatform.OSXWebPlayer || Application.platform == RuntimePlatform.WindowsPlayer ||
			Application.platform == RuntimePlatform.WindowsWebPlayer || Application.platform == RuntimePlatform.WindowsEditor)
			{
			if(Input.GetMouseButtonDown(0))
			{
				if(guiTexture.HitTest(Input.mousePosition))
				{
					// The object's name maps to the index, 1Color to 0 through 4Color to 3; a
					// button with any other name can be hit but changes nothing.
					if(transform.name =="1Color")
					{
						carColorChanging.colorPointer = 0;
					}
					else if(transform.name == "2Color")
					{
						carColorChanging.colorPointer = 1;
					}
					else if(transform.name == "3Color")
					{
						carColorChanging.colorPointer = 2;
					}
					else if(transform.name == "4Color")
					{
						carColorChanging.colorPointer = 3;
					}
				}
			}
		}
		
		
		if( Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer || 
			Application.platform == RuntimePlatform.WP8Player)
			{
			if(Input.touchCount >0)
			{
				// Only the first touch is read, so a second finger on a button is ignored.
				Touch touch = Input.GetTouch(0);
				if(touch.phase == TouchPhase.Ended)
				{
					if(guiTexture.HitTest(touch.position))
					{
						if(transform.name =="1Color")
						{
							carColorChanging.colorPointer = 0;
						}
						else if(transform.name == "2Color")
						{
							carColorChanging.colorPointer = 1;
						}
						else if(transform.name == "3Color")
						{
							carColorChanging.colorPointer = 2;
						}
						else if(transform.name == "4Color")
						{
							carColorChanging.colorPointer = 3;
						}
					}
				}	
			}
		}
	}
}

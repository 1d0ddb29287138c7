/*
 * Fits a GUIText to the screen once at start: ratio is the smaller of width/800 and height/480,
 * the pixel offset is scaled by it, and the font size comes from the width band and the object's
 * name or tag.
 */
using UnityEngine;

public class ResizingGUIText : MonoBehaviour 
{

	public int fontSize; 
	public float ratio;
	public Vector2 tempPix;
	private float designWidth = 800f;
	private float designHeight = 480f;
	public Font fontTff;
	
	// Use this for initialization
	void Start () {
		// Dividing by a float field keeps this fractional: a 1280x720 screen gives 1.6 against
		// 1.5, so ratio is 1.5 and an offset of (10, 20) becomes (15, 30), with font size 30 for a
		// plain object.
		ratio = Screen.width/designWidth;
		
		if( ratio > Screen.height/designHeight)
			ratio = Screen.height/designHeight;
		
		tempPix = transform.guiText.pixelOffset;
	
		
		if(Screen.width<=400)
		{
			if(gameObject.name == "CarPriceno")
			{
				fontSize = 10;
			}
			else if(gameObject.name == "MoneyNoText")
			{
				fontSize = 15;
			}
			else
			{
				fontSize = 15;
			}
			tempPix.x *=ratio;
			tempPix.y *=ratio;
		}
		else if(Screen.width<=480)
		{
			if(gameObject.name == "CarPriceno")
			{
				fontSize = 10;
			}
			else if(gameObject.name == "MoneyNoText")
			{
				fontSize = 20;
			}
			else
			{
				fontSize = 15;
			}
			tempPix.x *=ratio;
			tempPix.y *=ratio;
		}
		else if(Screen.width<=800)
		{
			if(gameObject.name=="CarPriceno")
			{
				fontSize = 20;
			}
			else if(gameObject.name=="MoneyNoText")
			{
				fontSize = 30;
			}
			else if(gameObject.tag =="carProps")
			{
				fontSize = 20;
			}
			else
			{
				fontSize = 25;
			}
			tempPix.x *=ratio;
			tempPix.y *=ratio;
		}
		else
		{
			if(gameObject.name=="CarPriceno")
			{
				fontSize = 20;
			}
			else if(gameObject.name=="MoneyNoText")
			{
				fontSize = 35;
			}
			else if(gameObject.tag =="carProps")
			{
				fontSize = 25;
			}
			else
			{
				fontSize = 30;
			}
			tempPix.x *=ratio;
			tempPix.y *=ratio;
		}
		
		transform.guiText.fontSize = fontSize;
		transform.guiText.font = fontTff;
		transform.guiText.pixelOffset = tempPix;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

using UnityEngine;

/// <summary>
/// Sets a fixed pixel inset by screen-size band. The imageWidth and imageHeight fields are not
/// read.
/// </summary>
public class ResizingGUITextures : MonoBehaviour {
	
		//The GUI texture, whatever it might be
	private GUITexture myGUITexture;
	
		//The original dimensions in pixels of the texture
	public int imageWidth;
	public int imageHeight;
	
	void Awake()
		{
			//Find the GUI texture attached to this object
			myGUITexture = gameObject.GetComponent("GUITexture") as GUITexture;
		}
		
	// Use this for initialization
	void Start () {
	
		
		// Either a small width or a small height picks the smallest size, so a 960x320 screen uses
		// the small insets as well. The 800-or-less band and the wider band set identical insets.
		if(Screen.width<=480 || Screen.height<=320)
		{
			
			if(gameObject.name == "dollar")
			{
				// The "dollar" icon is centred on its position. The other insets extend left of
				// the anchor, so those icons sit anchored at their right edge.
				myGUITexture.pixelInset = new Rect(-15, -15, 30, 30);
			}
			else
			{
				myGUITexture.pixelInset = new Rect(-64, 0, 64, 64);
			}
		}
		else if(Screen.width<=800)
		{
			
			if(gameObject.name == "dollar")
			{
				myGUITexture.pixelInset = new Rect(-25, -13, 50, 50);
			}
			else
			{
				myGUITexture.pixelInset = new Rect(-128, 0, 128, 128);
			}
			
		}
		else
		{
			
			if(gameObject.name == "dollar")
			{
				myGUITexture.pixelInset = new Rect(-25, -13, 50, 50);
			}
			else
			{
				myGUITexture.pixelInset = new Rect(-128, 0, 128, 128);
			}
		}
		
		
	}//end of start
}

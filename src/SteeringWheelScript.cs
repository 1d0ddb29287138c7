using UnityEngine;


public class SteeringWheelScript : MonoBehaviour {

	public GUITexture steeringWheel;
	
	public Texture2D leftSteer;
	public Texture2D upSteer; 
	public Texture2D rightSteer; 
	public Texture2D downSteer; 
	// The touch as it began; its later phases are compared with it.
	Touch currTouch;
	
	void Start () {
		
	}
	
	/// <summary>
	/// Polled from OnGUI, which can run several times per frame.
	/// </summary>
	void OnGUI(){
		
		if(Input.touchCount>0)
		{
			for(int i=0; i<Input.touchCount;i++)
			{
				if(Input.GetTouch(i).phase == TouchPhase.Began)
					currTouch = Input.GetTouch(i);
				
				if(currTouch.phase == TouchPhase.Began)
				{
					if(steeringWheel.GetScreenRect().Contains(currTouch.position))
					{
					
						// A touch that began on the wheel turns it the way it has moved since.
						if(Input.GetTouch(i).phase == TouchPhase.Ended || Input.GetTouch(i).phase == TouchPhase.Moved)
						{
							{
								if(currTouch.position.x>Input.GetTouch(i).position.x)
								{
									steeringWheel.guiTexture.texture = leftSteer;
								}
								if(currTouch.position.x<Input.GetTouch(i).position.x)
								{
									steeringWheel.guiTexture.texture = rightSteer;
								}
								if(currTouch.position.y>Input.GetTouch(i).position.y)
								{
									steeringWheel.guiTexture.texture = upSteer;
								}
								if(currTouch.position.y<Input.GetTouch(i).position.y)
								{
									steeringWheel.guiTexture.texture = downSteer;								
								}
							}
							
						}
					}
				}
				
			}
		}
		
	}
}

using UnityEngine;


public class SteeringWheelScript : MonoBehaviour {

	public GUITexture steeringWheel;
	
	public Texture2D leftSteer;
	public Texture2D upSteer; 
	public Texture2D rightSteer; 
	public Texture2D downSteer; 
	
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
				Touch currTouch = Input.GetTouch(i);
				
				if(currTouch.phase == TouchPhase.Began)
				{
					if(steeringWheel.GetScreenRect().Contains(currTouch.position))
					{
					
						// Reached only for touches in the Began phase, so this test is never true
						// and the texture is not changed.
						if(currTouch.phase == TouchPhase.Ended || currTouch.phase == TouchPhase.Moved)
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

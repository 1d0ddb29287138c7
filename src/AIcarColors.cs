using UnityEngine;

public class AIcarColors : MonoBehaviour {

	public Texture[] color;
	
	// Use this for initialization
	void Start () {
	
	// Opponents take the texture one slot after the player's colour index, wrapping from 3 back to
	// 0, so they never match the player. The array needs at least 4 entries.
	if(carColorChanging.colorPointer<3)	
	{
		transform.renderer.material.mainTexture = color[carColorChanging.colorPointer+1];
	}
	else
	{
		transform.renderer.material.mainTexture = color[0];
	}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}

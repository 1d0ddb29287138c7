using UnityEngine;

public class ControlChangingScript : MonoBehaviour
{
	public static int CONTROLVALUE;
	public  Texture onTexture;
	public Texture offTexture;
	// Use this for initialization
	void Start ()
	{
		CONTROLVALUE = PlayerPrefs.GetInt("Controls",0);
	}

	// Update is called once per frame
	void Update ()
	{
		// Reread every frame so that a "Controls" value saved elsewhere takes effect without
		// reloading the scene. It defaults to 0.
		CONTROLVALUE = PlayerPrefs.GetInt("Controls",0);
	}

	
}

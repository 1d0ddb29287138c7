/*
 * Each frame the up and down keys pick a colour index from 0 to 3 with wraparound. The matching
 * texture is applied to the body of the current showcase car, which is found by object name. Left
 * and right keys reset the index to 0, as the arrow buttons do. The car index is also passed on to
 * ColorButtonFunctionality.
 */
using UnityEngine;

public class carColorChanging : MonoBehaviour {
	public Texture[] ferrariTextures;
	public Texture[] porscheTextures;
	public Texture[] audiTexture;
	public Texture[] bmwTexture;
	public Texture[] benztexture;
	public static int colorPointer;
	private CarShowCaseScript carObject;
	void Start () {
		colorPointer=0;
		carObject= GetComponent<CarShowCaseScript>();
	}
	
	void Update () {
		if(Input.GetKeyDown(KeyCode.LeftArrow) || Input.GetKeyDown(KeyCode.RightArrow))
		{
			colorPointer=0;
		}
		if(Input.GetKeyDown(KeyCode.UpArrow))
		{
			// Up at 3 wraps to 0, and down at 0 wraps to 3. Each texture array needs at least four
			// entries.
			if(colorPointer<3)
				colorPointer++;
			else
				if(colorPointer==3)
					colorPointer=0;
		}
		else
			if(Input.GetKeyDown(KeyCode.DownArrow))
			{
				if(colorPointer>0)
					colorPointer--;
				else
					if(colorPointer==0)
						colorPointer=3;
			}
		switch (carObject.carPointer)
		{
		case 0:
		// Assigning to sharedMaterial changes the material used by every renderer that shares it,
		// not just this one body.
		GameObject.Find("Ferrari_body001").renderer.sharedMaterial.mainTexture=ferrariTextures[colorPointer];
			break;
		case 1:
		GameObject.Find("Porsche_body001").renderer.sharedMaterial.mainTexture=porscheTextures[colorPointer];
			break;
		case 2:
		GameObject.Find("Audi-body").renderer.sharedMaterial.mainTexture=audiTexture[colorPointer];
			break;
		case 3:
		GameObject.Find("BMW_body001").renderer.sharedMaterial.mainTexture=bmwTexture[colorPointer];
			break;
		case 4:
		GameObject.Find("Benz_body001").renderer.sharedMaterial.mainTexture=benztexture[colorPointer];
			break;
		}
		ColorButtonFunctionality.CarPointerForColor=carObject.carPointer;
	}
}

using UnityEngine;

public class CarColorChangingScript : MonoBehaviour {

	public Texture[] color;
	
	// Use this for initialization
	void Start () {
		// colorPointer must be within the color array or this throws. It is set again every frame
		// so a colour changed elsewhere shows at once.
		transform.renderer.material.mainTexture = color[carColorChanging.colorPointer];
	}
	
	// Update is called once per frame
	void Update () {
		transform.renderer.material.mainTexture = color[carColorChanging.colorPointer];
	}
}

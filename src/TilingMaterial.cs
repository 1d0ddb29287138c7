using UnityEngine;

public class TilingMaterial : MonoBehaviour {
	
	float scrollSpeed = 3;
	// Update is called once per frame
	void Update () {
		// The offset grows with time, so the texture slides along x at 3 texture widths per
		// second.
		float offset = Time.time * scrollSpeed;
		renderer.material.mainTextureOffset = new Vector2(offset, 0);
	
	}
}

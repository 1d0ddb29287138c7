using UnityEngine;

/// <summary>
/// Locks the car's height to its starting Y every frame.
/// </summary>
public class PositioningAICar : MonoBehaviour {

	public float yPos;
	
	Vector3 carPos;
	
	// Use this for initialization
	void Start () {
	
		yPos = transform.position.y;
	}
	
	// Update is called once per frame
	void Update () {
		
		carPos = transform.position;
		
		// Overwriting the position each frame discards any vertical motion from physics.
		carPos.y = yPos;
		
		transform.position = carPos;
	}
}

using UnityEngine;

public class EnableBoxCollider : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		// Disables this object's 2D collider at start.
		collider2D.enabled = false;
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}

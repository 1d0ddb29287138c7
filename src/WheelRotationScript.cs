/*
 * Spins the wheel each frame about its local axes by x and z and by minus the shared static
 * carSpeed, so every wheel with this script turns at the same rate. Rotate takes degrees per
 * frame, so the visible spin rate follows the frame rate.
 */
using UnityEngine;

public class WheelRotationScript : MonoBehaviour {
	public float x;
	public float y;
	public float z;
	private Quaternion tempRotation;
	private Quaternion leftRotation;
	private Quaternion rightRotation;
	public static bool turnWheelLeft;
	public static bool turnWheelRight;

	public static float carSpeed;
	// Use this for initialization
	void Start () {
		carSpeed=0;
		turnWheelLeft=false;
		turnWheelRight=false;
		tempRotation=this.transform.rotation;
		leftRotation=Quaternion.Euler(tempRotation.x , 130, tempRotation.z);
		rightRotation=Quaternion.Euler(tempRotation.x ,50 , tempRotation.z);
	}

	// Update is called once per frame
	void Update () {
		this.transform.Rotate (x,-carSpeed, z);
	}
}

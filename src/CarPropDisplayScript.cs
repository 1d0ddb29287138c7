/*
 * Each frame writes fixed stat strings for the car chosen in CarSelectionScript.carNo into four
 * labels that Start finds by name. A carNo outside 0 to 4 leaves the labels as they were.
 */
using UnityEngine;

public class CarPropDisplayScript : MonoBehaviour {
	
	public GUIText speed;
	public GUIText nitrous;
	public GUIText handling;
	public GUIText acceleration;
	
	void Start () {
		speed=GameObject.Find("speedText").guiText;
		nitrous=GameObject.Find("nitroustext").guiText;
		handling=GameObject.Find("handlingText").guiText;
		acceleration=GameObject.Find("AccelerationText").guiText;
	}
	
	void Update () {

		// These figures are literal text and are not read from the PlayerPrefs car values.
		switch(CarSelectionScript.carNo){
		case 0:
			speed.guiText.text="180-200kmph";
			nitrous.guiText.text="50%";
			handling.guiText.text="70%";
			acceleration.guiText.text="50%";
			break;
		case 1:
			speed.guiText.text="200-210kmph";
			nitrous.guiText.text="55%";
			handling.guiText.text="73%";
			acceleration.guiText.text="60%";
			break;
		case 2:
			speed.guiText.text="220-240kmph";
			nitrous.guiText.text="58%";
			handling.guiText.text="75%";
			acceleration.guiText.text="70%";
			break;
		case 3:
			speed.guiText.text="260-280kmph";
			nitrous.guiText.text="60%";
			handling.guiText.text="65%";
			acceleration.guiText.text="75%";
			break;
		case 4:
			speed.guiText.text="300-320kmph";
			nitrous.guiText.text="62%";
			handling.guiText.text="60%";
			acceleration.guiText.text="80%";
			break;
		}
	}
}

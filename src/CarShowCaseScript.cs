/*
 * Shows one car prefab at a time on a turning base. Start creates the car at carPointer. Each
 * frame, Update spins that copy and the base and checks for a step. A left or right arrow key, or
 * a flag from the arrow buttons, destroys the current copy, moves carPointer with wraparound and
 * creates the next car.
 */
using UnityEngine;

public class CarShowCaseScript : MonoBehaviour {
	public GameObject[] cars;
	public GameObject carBase;
	public int carPointer;
	public float rotateSpeed = 0.25f;
	public static GameObject cloneCar;
	void Start () {
		CreateAndShowCars();
		carBase=GameObject.Find("CarBase");
	}
	
	void Update () {
		// The rotation is a fixed amount per frame, not scaled by deltaTime, so the spin speed
		// follows the frame rate.
		cloneCar.transform.Rotate(0.0f,rotateSpeed,0.0f);
		carBase.transform.Rotate(0.0f,0.0f,rotateSpeed);
		ShowingCarsBasedOnSwipeType();
	}
	void ShowingCarsBasedOnSwipeType(){
		if(ArrowButtonFuntionality.LEFTBUTTON || Input.GetKeyDown(KeyCode.LeftArrow))
				{
					// With five cars, pressing left at 0 wraps to 4, and pressing right at 4 wraps
					// to 0.
					if(carPointer==0)
					{
						Destroy(cloneCar);
						carPointer=cars.Length-1;	
					}	
					else
					{
						Destroy(cloneCar);
						carPointer--;
					}
					CreateAndShowCars();
					// Clearing the flag makes one press move the selection by exactly one car. If
					// both flags are set, both moves run in the same frame.
					ArrowButtonFuntionality.LEFTBUTTON=false;
				}
				if(ArrowButtonFuntionality.RIGHTBUTTON || Input.GetKeyDown(KeyCode.RightArrow))
				{
					if(carPointer==(cars.Length-1))
					{
						Destroy(cloneCar);
						carPointer=0;	
					}	
					else
					{
						Destroy(cloneCar);
						carPointer++;
					}
					CreateAndShowCars();
					ArrowButtonFuntionality.RIGHTBUTTON=false;
				}
	}		
	void CreateAndShowCars(){
		// Car 3 is placed 0.075 higher and 1 unit farther along z. Every car starts at a yaw of 60
		// degrees.
		if(carPointer==3)	
			cloneCar=Instantiate(cars[carPointer],new Vector3( transform.position.x,transform.position.y + 0.075f, transform.position.z + 1f), Quaternion.Euler (0,60,0)) as GameObject;
		else
			cloneCar=Instantiate(cars[carPointer],transform.position,Quaternion.Euler (0,60,0))as GameObject;
	}		
}

/*
 * Each frame sets one Animator bool on each of five car images found by name in Start. Only the
 * image matching CarSelectionScript.carNo gets true. Each animator uses its own parameter, car1 to
 * car5. A carNo outside 0 to 4 leaves every animator unchanged.
 */
using UnityEngine;

public class CarPropertiesShowing : MonoBehaviour {

	public GUITexture car01;
	public GUITexture car02; 
	public GUITexture car03;
	public GUITexture car04;
	public GUITexture car05;
	void Start () {
		car01=GameObject.Find("car 01").guiTexture;
		car02=GameObject.Find("car 02").guiTexture;
		car03=GameObject.Find("car 03").guiTexture;
		car04=GameObject.Find("car 04").guiTexture;
		car05=GameObject.Find("car 05").guiTexture;
	}
	
	void Update () {
		// All five bools are rewritten every frame, so the previous selection is cleared whichever
		// direction the selection moved.
		switch(CarSelectionScript.carNo){
		case 0:
			car01.GetComponent<Animator>().SetBool("car1",true);
			car02.GetComponent<Animator>().SetBool("car2",false);
			car03.GetComponent<Animator>().SetBool("car3",false);
			car04.GetComponent<Animator>().SetBool("car4",false);
			car05.GetComponent<Animator>().SetBool("car5",false);
			break;
		case 1:
			car02.GetComponent<Animator>().SetBool("car2",true);
			car01.GetComponent<Animator>().SetBool("car1",false);
			car03.GetComponent<Animator>().SetBool("car3",false);
			car04.GetComponent<Animator>().SetBool("car4",false);
			car05.GetComponent<Animator>().SetBool("car5",false);
			break;
		case 2:
			car03.GetComponent<Animator>().SetBool("car3",true);
			car01.GetComponent<Animator>().SetBool("car1",false);
			car02.GetComponent<Animator>().SetBool("car2",false);
			car04.GetComponent<Animator>().SetBool("car4",false);
			car05.GetComponent<Animator>().SetBool("car5",false);
			break;
		case 3:
			car04.GetComponent<Animator>().SetBool("car4",true);
			car01.GetComponent<Animator>().SetBool("car1",false);
			car02.GetComponent<Animator>().SetBool("car2",false);
			car03.GetComponent<Animator>().SetBool("car3",false);
			car05.GetComponent<Animator>().SetBool("car5",false);
			break;
		case 4:
			car05.GetComponent<Animator>().SetBool("car5",true);
			car01.GetComponent<Animator>().SetBool("car1",false);
			car02.GetComponent<Animator>().SetBool("car2",false);
			car04.GetComponent<Animator>().SetBool("car4",false);
			car03.GetComponent<Animator>().SetBool("car3",false);
			break;
		}
	}
}

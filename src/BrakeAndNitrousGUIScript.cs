/*
 * Handles touch brake and nitrous buttons on mobile players and reports them through the static
 * applyBrake and applyNitrous flags. Start shows both buttons only on Android, iPhone or Windows
 * Phone; on other platforms Update does nothing. A held touch on the brake sets applyBrake, and
 * lifting a touch inside the nitrous button sets applyNitrous. LateUpdate clears both flags every
 * frame, so a flag lasts only from this Update to the end of the frame, and readers must run later
 * in that same frame.
 */
using UnityEngine;

public class BrakeAndNitrousGUIScript : MonoBehaviour
{

	public GUITexture brakeImage;
	public GUITexture nitrousImage;

	public Texture brakeDownImage;
	public Texture brakeUpImage;
	public Texture nitrousDownImage;
	public Texture nitrousUpImage;

	bool displayGui;
	public static bool applyBrake = false;
	public static bool applyNitrous;

	// Use this for initialization
	void Start ()
	{
		if (Application.platform == RuntimePlatform.Android || (Application.platform == RuntimePlatform.IPhonePlayer)||(Application.platform ==RuntimePlatform.WP8Player)) {
			displayGui = true;
			brakeImage.enabled = true;
			nitrousImage.enabled = true;
			brakeImage.texture = brakeUpImage;
			nitrousImage.texture = nitrousUpImage;				
		}
	}
	
	// Update is called once per frame
	void Update ()
	{

		if (displayGui) {
			if (!PausingApplication.paused) {

				foreach (Touch touch in Input.touches) {

					if ((touch.phase == TouchPhase.Began)||(touch.phase == TouchPhase.Stationary)||touch.phase==TouchPhase.Moved) {
						if (brakeImage.HitTest (touch.position)) {
							brakeImage.texture = brakeDownImage;
							applyBrake = true;
						} else if (nitrousImage.HitTest (touch.position)) {
							nitrousImage.texture = nitrousDownImage;
						}
					}
					if (touch.phase == TouchPhase.Ended) {
						if (nitrousImage.HitTest (touch.position)) {
							applyNitrous = true;
						}
						if (brakeImage.HitTest (touch.position)) {	
							applyBrake = false;
						}
						// Any ended touch restores both up textures, even one that ended outside
						// the buttons.
						nitrousImage.texture = nitrousUpImage;
						brakeImage.texture = brakeUpImage;	
					}				
				}			
			}

		}
	}
	void LateUpdate ()
	{	
		applyNitrous = false;			
		applyBrake = false;
	}
}

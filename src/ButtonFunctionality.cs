/*
 * Handles an overlay that sits on top of the back button. Pressing it shows the down texture on
 * the separate back-button GUITexture. Releasing over it raises the back-pressed and menu-sound
 * flags. Only an object named backButtonOverlay reacts; any other name is hit-tested but changes
 * nothing.
 */
using UnityEngine;

public class ButtonFunctionality : MonoBehaviour {

	public Texture upButton;
	public Texture downButton;
	public GUITexture backButton;
	public GUITexture upgradeButton;
	public GUITexture playButton;
	/// <summary>
	/// Gates all input handling; Start sets it true.
	/// </summary>
	private bool displayGui;
	void Start () {
		displayGui=true;
		// Looks these objects up by scene name, so renaming "back-off" or "play-off" breaks the
		// lookup.
		backButton=GameObject.Find("back-off").guiTexture;
		playButton=GameObject.Find("play-off").guiTexture;
	}

	// Update is called once per frame
	void Update () {
		if(displayGui){
		if(Application.platform == RuntimePlatform.LinuxPlayer  ||
				Application.platform == RuntimePlatform.WindowsPlayer ||
				Application.platform == RuntimePlatform.OSXPlayer ||
				Application.platform == RuntimePlatform.WindowsEditor ||
				Application.platform == RuntimePlatform.WindowsWebPlayer ||
				Application.platform == RuntimePlatform.OSXWebPlayer)
		{
		if(Input.GetMouseButton(0))
		{
		if(guiTexture.HitTest(Input.mousePosition))
		{
			if(transform.name=="backButtonOverlay")
					{
						// The texture change goes to backButton, not to this overlay's own
						// texture.
						backButton.texture=downButton;
					}
				}
		}
			if(Input.GetMouseButtonUp(0))
			{
				if(guiTexture.HitTest(Input.mousePosition))
				{
					changeButtonInfo();
				}
				// Releasing anywhere restores the up texture, so dragging off the button cancels
				// the visual press without firing the action.
				if(transform.name=="backButtonOverlay")
					{
						backButton.texture=upButton;
					}
			}
		}
			if(Application.platform == RuntimePlatform.IPhonePlayer ||
				Application.platform == RuntimePlatform.Android ||
				Application.platform == RuntimePlatform.WP8Player)
			{
				if(Input.touchCount>0)
			{
						// Only the first touch is considered.
						Touch t = Input.GetTouch(0);
				if(t.phase == TouchPhase.Began || t.phase == TouchPhase.Stationary)
			{
		if(guiTexture.HitTest(t.position))
		{
			if(transform.name=="backButtonOverlay")
					{
						backButton.texture=downButton;
					}
				}
		}
			if(t.phase == TouchPhase.Ended)
			{
				if(guiTexture.HitTest(t.position))
				{
					changeButtonInfo();
				}
				if(transform.name=="backButtonOverlay")
					{
						backButton.texture=upButton;
					}
			}
				}
				}
			}
		}
	
	void changeButtonInfo()
	{
		if(transform.name=="backButtonOverlay")
		{
			SingletonSoundClassScript.PlayMenu=true;
			BackButtonScript.BackButtonPressed=true;
			backButton.texture=upButton;
		}
	}
}

/*
 * Handles the reward screen's menu, exit and restart buttons. Start finds the three textures by
 * object name. Each frame the mouse or first touch lights the pressed button, and on release it
 * flags the menu click sound and runs that button's action. Menu loads "MainMenu", exit quits, and
 * restart reloads the scene whose index is in RESTARTSCENENO.
 */
using UnityEngine;

public class RewardSceneGUIScript : MonoBehaviour
{
	public Texture menuOFF;
	public Texture menuOn;
	public Texture exitOFF;
	public Texture exitOn;
	public Texture restartOFF;
	public Texture restartOn;
	/// <summary>
	/// Build index that restart loads, kept static so the race scene can set it before switching
	/// here. If never set it stays 0, and restart loads scene 0.
	/// </summary>
	public static int RESTARTSCENENO;
	public GUITexture menuButton;
	public GUITexture exitButton;
	public GUITexture restartButton;

	// Use this for initialization
	void Start ()
	{
		menuButton = GameObject.Find ("menuButton").guiTexture;
		exitButton = GameObject.Find ("exitButton").guiTexture;
		restartButton = GameObject.Find ("restartButton").guiTexture;
	}
	
	// Update is called once per frame
	void Update ()
	{
	if (Application.platform == RuntimePlatform.LinuxPlayer || Application.platform == RuntimePlatform.WindowsPlayer ||
					Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.WindowsEditor ||
					Application.platform == RuntimePlatform.WindowsWebPlayer || Application.platform == RuntimePlatform.OSXWebPlayer) {
			if (Input.GetMouseButton (0)) {
				if (menuButton.HitTest (Input.mousePosition)) {
					menuButton.texture = menuOn;
				} else if (exitButton.HitTest (Input.mousePosition)) {
					exitButton.texture = exitOn;
				} else if (restartButton.HitTest (Input.mousePosition)) {
					restartButton.texture = restartOn;
				}
			}

			// After any release all three buttons go back to "off", whether or not one was hit.
			if (Input.GetMouseButtonUp (0)) {
				if (menuButton.HitTest (Input.mousePosition)) {
					SingletonSoundClassScript.PlayMenu = true;
					Application.LoadLevel ("MainMenu");
				} else if (exitButton.HitTest (Input.mousePosition)) {
					SingletonSoundClassScript.PlayMenu = true;
					// Quit has no effect in the editor; only built players close.
					Application.Quit ();
				} else if (restartButton.HitTest (Input.mousePosition)) {	
					SingletonSoundClassScript.PlayMenu = true;
					Application.LoadLevel (RESTARTSCENENO);
				}
				menuButton.texture = menuOFF;
				exitButton.texture = exitOFF;
				restartButton.texture = restartOFF;
			}
		} 
		else if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.WP8Player) {
			if (Input.touchCount > 0) {
					Touch touch = Input.GetTouch (0);
					// Unlike the mouse path, which relights on every held frame, touch lights a
					// button only on the Began frame.
					if (touch.phase == TouchPhase.Began) {
					if (menuButton.HitTest (touch.position)) {
						menuButton.texture = menuOn;
					} else if (exitButton.HitTest (touch.position)) {
						exitButton.texture = exitOn;
					} else if (restartButton.HitTest (touch.position)) {
						restartButton.texture = restartOn;
					}
					}
						if (touch.phase == TouchPhase.Ended) {
					if (menuButton.HitTest (touch.position)) {
						SingletonSoundClassScript.PlayMenu = true;
						Application.LoadLevel ("MainMenu");
					} else if (exitButton.HitTest (touch.position)) {
						SingletonSoundClassScript.PlayMenu = true;
						Application.Quit ();
					} else if (restartButton.HitTest (touch.position)) {	
						SingletonSoundClassScript.PlayMenu = true;
						Application.LoadLevel (RESTARTSCENENO);
					}
					menuButton.texture = menuOFF;
					exitButton.texture = exitOFF;
					restartButton.texture = restartOFF;
				}
			}
		}
	}
}

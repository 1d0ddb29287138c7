/*
 * Runs the race-mode menu for the map held in MapSelectionScript.SelectedMap. Start looks up six
 * on-screen buttons by object name, then setTexture shows each mode's "on" image if its saved
 * RaceNWon value equals 5 and its "off" image otherwise. Each frame the mouse (desktop, editor and
 * web) or the first touch (phones) lights the held button. Releasing over a mode button records
 * the current scene, sets the static raceType and loads "loadingScene". Releasing over back flags
 * the menu click sound and loads "MapSelection". setTexture runs after every release to restore
 * the unpressed images.
 */
using UnityEngine;

public class RaceTypeSelection : MonoBehaviour
{
	/// <summary>
	/// Filled in Start by scene object name. Each object must exist in the scene, or Start throws
	/// when reading its guiTexture.
	/// </summary>
	GUITexture normalGui;
	GUITexture timeTrailGui;
	GUITexture survivorGui;
	GUITexture eliminationGui;
	GUITexture qucikraceGui;
	GUITexture backGui;
	/// <summary>
	/// Each mode has an on/off pair. "On" marks a mode already won on the current map, and it is
	/// also shown while that button is held.
	/// </summary>
	public Texture normalon;
	public Texture normalOff;
	public Texture timeOn;
	public Texture timeOff;
	public Texture eliminationOn;
	public Texture eliminationOff;
	public Texture survivalOn;
	public Texture survivalOff;
	public Texture quickRaceOn;
	public Texture quickraceOff;
	public Texture backOn;
	public Texture backOFF;
	/// <summary>
	/// Mode picked on this screen, kept static so later scenes can read it. It is one of Normal,
	/// TimeTrail, Survival, Elimination or Drag, and the quick race button sets Drag.
	/// </summary>
	public static string raceType;
	// Use this for initialization
	void Start ()
	{
		normalGui = GameObject.Find ("normalGui").guiTexture;
		timeTrailGui = GameObject.Find ("timetrailGui").guiTexture;
		survivorGui = GameObject.Find ("survivorGui").guiTexture;
		eliminationGui = GameObject.Find ("eliminationGui").guiTexture;
		qucikraceGui = GameObject.Find ("qucikraceGui").guiTexture;
		backGui = GameObject.Find ("backButton").guiTexture;

		// Must come after the lookups above, since it writes to the found textures.
		setTexture ();
	}

	/// <summary>
	/// Keys run in blocks of five per map: Moscow 1–5, New York 6–10, London 11–15, Paris 16–20.
	/// Within a block the order is normal, time trial, elimination, survival, quick race, so Paris
	/// elimination reads Race18Won. A value of 5 is what RewardingPlayerWithMoneyScript writes for
	/// a top-three finish; any other value, including the default 0, shows "off". An unknown map
	/// name leaves every texture as it was.
	/// </summary>
	void setTexture ()
	{
		if (MapSelectionScript.SelectedMap == "MoscowTrack") {
			if (PlayerPrefs.GetInt ("Race1Won", 0) == 5) {
				normalGui.texture = normalon;
			} else {
				normalGui.texture = normalOff;
			}
	
			if (PlayerPrefs.GetInt ("Race2Won", 0) == 5) {
				timeTrailGui.texture = timeOn;
			} else {
				timeTrailGui.texture = timeOff;
			}
	
			if (PlayerPrefs.GetInt ("Race3Won", 0) == 5) {
				eliminationGui.texture = eliminationOn;
			} else {
				eliminationGui.texture = eliminationOff;
			}
	
			if (PlayerPrefs.GetInt ("Race4Won", 0) == 5) {
				survivorGui.texture = survivalOn;
			} else {
				survivorGui.texture = survivalOff;
			}

			if (PlayerPrefs.GetInt ("Race5Won", 0) == 5) {
				qucikraceGui.texture = quickRaceOn;
			} else {
				qucikraceGui.texture = quickraceOff;
			}
		} else if (MapSelectionScript.SelectedMap == "NewYorkTrack") {
			if (PlayerPrefs.GetInt ("Race6Won", 0) == 5) {
				normalGui.texture = normalon;
			} else {
				normalGui.texture = normalOff;
			}
	
			if (PlayerPrefs.GetInt ("Race7Won", 0) == 5) {
				timeTrailGui.texture = timeOn;
			} else {
				timeTrailGui.texture = timeOff;
			}
	
			if (PlayerPrefs.GetInt ("Race8Won", 0) == 5) {
				eliminationGui.texture = eliminationOn;
			} else {
				eliminationGui.texture = eliminationOff;
			}
	
			if (PlayerPrefs.GetInt ("Race9Won", 0) == 5) {
				survivorGui.texture = survivalOn;
			} else {
				survivorGui.texture = survivalOff;
			}
			
			if (PlayerPrefs.GetInt ("Race10Won", 0) == 5) {
				qucikraceGui.texture = quickRaceOn;
			} else {
				qucikraceGui.texture = quickraceOff;
			}
		} else if (MapSelectionScript.SelectedMap == "LondonTrack") {
			if (PlayerPrefs.GetInt ("Race11Won", 0) == 5) {
				normalGui.texture = normalon;
			} else {
				normalGui.texture = normalOff;
			}
	
			if (PlayerPrefs.GetInt ("Race12Won", 0) == 5) {
				timeTrailGui.texture = timeOn;
			} else {
				timeTrailGui.texture = timeOff;
			}
	
			if (PlayerPrefs.GetInt ("Race13Won", 0) == 5) {
				eliminationGui.texture = eliminationOn;
			} else {
				eliminationGui.texture = eliminationOff;
			}
	
			if (PlayerPrefs.GetInt ("Race14Won", 0) == 5) {
				survivorGui.texture = survivalOn;
			} else {
				survivorGui.texture = survivalOff;
			}
			
			if (PlayerPrefs.GetInt ("Race15Won", 0) == 5) {
				qucikraceGui.texture = quickRaceOn;
			} else {
				qucikraceGui.texture = quickraceOff;
			}
		} else if (MapSelectionScript.SelectedMap == "ParisTrack") {
			if (PlayerPrefs.GetInt ("Race16Won", 0) == 5) {
				normalGui.texture = normalon;
			} else {
				normalGui.texture = normalOff;
			}
	
			if (PlayerPrefs.GetInt ("Race17Won", 0) == 5) {
				timeTrailGui.texture = timeOn;
			} else {
				timeTrailGui.texture = timeOff;
			}
	
			if (PlayerPrefs.GetInt ("Race18Won", 0) == 5) {
				eliminationGui.texture = eliminationOn;
			} else {
				eliminationGui.texture = eliminationOff;
			}
	
			if (PlayerPrefs.GetInt ("Race19Won", 0) == 5) {
				survivorGui.texture = survivalOn;
			} else {
				survivorGui.texture = survivalOff;
			}
			
			if (PlayerPrefs.GetInt ("Race20Won", 0) == 5) {
				qucikraceGui.texture = quickRaceOn;
			} else {
				qucikraceGui.texture = quickraceOff;
			}
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Desktop, editor and web builds read the mouse, and phone builds read the first touch;
		// any other platform gets no input here.
		if (Application.platform == RuntimePlatform.LinuxPlayer || Application.platform == RuntimePlatform.WindowsPlayer ||
					Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.WindowsEditor ||
					Application.platform == RuntimePlatform.WindowsWebPlayer || Application.platform == RuntimePlatform.OSXWebPlayer) {
	
			// True on every frame the button is held, so the button under the pointer stays lit.
			// The else-if chain lights at most one button.
			if (Input.GetMouseButton (0)) {
				if (normalGui.HitTest (Input.mousePosition)) {
					normalGui.texture = normalon;
				} else if (timeTrailGui.HitTest (Input.mousePosition)) {
					timeTrailGui.texture = timeOn;
				} else if (survivorGui.HitTest (Input.mousePosition)) {
					survivorGui.texture = survivalOn;
				} else if (eliminationGui.HitTest (Input.mousePosition)) {
					eliminationGui.texture = eliminationOn;
				} else if (qucikraceGui.HitTest (Input.mousePosition)) {
					qucikraceGui.texture = quickRaceOn;
				} else if (backGui.HitTest (Input.mousePosition)) {
					backGui.texture = backOn;
				}
			}
	
			// Fires only on the release frame and tests the release point, so pressing one button
			// and releasing elsewhere does not pick it.
			if (Input.GetMouseButtonUp (0)) {
				if (normalGui.HitTest (Input.mousePosition)) {
					// Stored before the load so the loading scene knows which scene it came from.
					LoadingImGDisplayScript.previousLoadedLevel = Application.loadedLevelName;	
					raceType = "Normal";
					Application.LoadLevel ("loadingScene");
				} else if (timeTrailGui.HitTest (Input.mousePosition)) {
					LoadingImGDisplayScript.previousLoadedLevel = Application.loadedLevelName;
					raceType = "TimeTrail";
					Application.LoadLevel ("loadingScene");
				} else if (survivorGui.HitTest (Input.mousePosition)) {
					LoadingImGDisplayScript.previousLoadedLevel = Application.loadedLevelName;
					raceType = "Survival";
					Application.LoadLevel ("loadingScene");
				} else if (eliminationGui.HitTest (Input.mousePosition)) {
					LoadingImGDisplayScript.previousLoadedLevel = Application.loadedLevelName;
					raceType = "Elimination";
					Application.LoadLevel ("loadingScene");
				} else if (qucikraceGui.HitTest (Input.mousePosition)) {
					LoadingImGDisplayScript.previousLoadedLevel = Application.loadedLevelName;
					raceType = "Drag";
					Application.LoadLevel ("loadingScene");
				} else if (backGui.HitTest (Input.mousePosition)) {
					// Back requests the click sound through the sound singleton's PlayMenu flag;
					// the mode buttons do not set it.
					SingletonSoundClassScript.PlayMenu = true;
					Application.LoadLevel ("MapSelection");	
				}
				// Restores the won/not-won images after any release, including one that hit no
				// button.
				setTexture ();
			}
		} else if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.WP8Player) {
			// Only touch 0 is read, so extra fingers are ignored.
			if (Input.touchCount > 0) {
					Touch touch = Input.GetTouch (0);
					// Began or Stationary lights the button; a Moved touch keeps whatever was lit
					// before.
					if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Stationary) {
					if (normalGui.HitTest (touch.position)) {
						normalGui.texture = normalon;
					} else if (timeTrailGui.HitTest (touch.position)) {
						timeTrailGui.texture = timeOn;
					} else if (survivorGui.HitTest (touch.position)) {
						survivorGui.texture = survivalOn;
					} else if (eliminationGui.HitTest (touch.position)) {
						eliminationGui.texture = eliminationOn;
					} else if (qucikraceGui.HitTest (touch.position)) {
						qucikraceGui.texture = quickRaceOn;
					} else if (backGui.HitTest (touch.position)) {
						backGui.texture = backOn;
					}
					}
					// Same actions as the mouse release, triggered when the touch ends over a
					// button.
					if (touch.phase == TouchPhase.Ended) {
					if (normalGui.HitTest (touch.position)) {
						LoadingImGDisplayScript.previousLoadedLevel = Application.loadedLevelName;	
						raceType = "Normal";
						Application.LoadLevel ("loadingScene");
					} else if (timeTrailGui.HitTest (touch.position)) {
						LoadingImGDisplayScript.previousLoadedLevel = Application.loadedLevelName;
						raceType = "TimeTrail";
						Application.LoadLevel ("loadingScene");
					} else if (survivorGui.HitTest (touch.position)) {
						LoadingImGDisplayScript.previousLoadedLevel = Application.loadedLevelName;
						raceType = "Survival";
						Application.LoadLevel ("loadingScene");
					} else if (eliminationGui.HitTest (touch.position)) {
						LoadingImGDisplayScript.previousLoadedLevel = Application.loadedLevelName;
						raceType = "Elimination";
						Application.LoadLevel ("loadingScene");
					} else if (qucikraceGui.HitTest (touch.position)) {
						LoadingImGDisplayScript.previousLoadedLevel = Application.loadedLevelName;
						raceType = "Drag";
						Application.LoadLevel ("loadingScene");
					} else if (backGui.HitTest (touch.position)) {
						SingletonSoundClassScript.PlayMenu = true;
						Application.LoadLevel ("MapSelection");	
					}
					setTexture ();
				}
			}
		}
	}
}

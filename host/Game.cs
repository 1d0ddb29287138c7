using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Plays the engine's part: holds the build list, builds each scene's objects when a level loads,
/// runs the frame loop and turns commands into input. The program reads the commands from standard
/// input; the tests call the same methods.
/// </summary>
public partial class Game
{
	public static readonly string[] Levels = {
		"Logo", "MainMenu", "optionScene", "HelpScene", "AboutScene", "MapSelection", "raceSelection",
		"carSelection", "loadingScene", "MoscowTrack", "NewYorkTrack", "LondonTrack", "ParisTrack", "rewardScene" };

	readonly TextWriter output;
	Dictionary<string, Object> art = new Dictionary<string, Object>();

	public Game(TextWriter output, string prefsFile, RuntimePlatform platform, int width, int height)
	{
		this.output = output;
		EngineLoop.Reset();
		EngineLoop.output = output;
		EngineLoop.levels = Levels;
		EngineLoop.build = Build;
		// The survival countdown writes the time text after the lap timer has, so the count shows.
		EngineLoop.executionOrder[typeof(SurvivalRaceScript)] = 1;
		PlayerPrefs.path = prefsFile;
		Application.platform = platform;
		Screen.width = width;
		Screen.height = height;
		EngineLoop.LoadNow(Levels[0]);
	}

	public bool Over { get { return EngineLoop.quit; } }

	public void Frames(int count)
	{
		for (int i = 0; i < count && !Over; i++) EngineLoop.Frame();
	}

	public void Wait(float seconds) { Frames((int)Math.Round(seconds / EngineLoop.FrameTime)); }

	/// <summary>
	/// Presses the mouse for one frame over the point, given from the bottom left, and releases it;
	/// one more frame shows what the release did.
	/// </summary>
	public void Click(Vector2 point)
	{
		Input.pointer = point;
		Input.mouseButton = true;
		Frames(1);
		Input.mouseButton = false;
		Frames(2);
	}

	/// <summary>
	/// A touch at the point that begins, stays for the seconds given, and ends the next frame; one
	/// more frame shows what it did.
	/// </summary>
	public void Touch(Vector2 point, float seconds = 0)
	{
		Input.touchesNext.Add(new UnityEngine.Touch { position = point, phase = TouchPhase.Began });
		Frames(1);
		Input.touchesNext[0] = new UnityEngine.Touch { position = point, phase = TouchPhase.Stationary };
		Wait(seconds);
		Input.touchesNext[0] = new UnityEngine.Touch { position = point, phase = TouchPhase.Ended };
		Frames(1);
		Input.touchesNext.Clear();
		Frames(1);
	}

	public void Key(KeyCode key) { Hold(key, EngineLoop.FrameTime); }

	public void Hold(KeyCode key, float seconds)
	{
		Input.keys.Add(key);
		Wait(seconds);
		Input.keys.Remove(key);
		Frames(1);
	}

	public void Tilt(float x) { Input.acceleration = new Vector3(x, 0, 0); }

	public void Focus(bool on)
	{
		EngineLoop.Broadcast("OnApplicationPause", !on);
		EngineLoop.Broadcast("OnApplicationFocus", on);
		Frames(1);
	}

	/// <summary>
	/// The centre of the named GUITexture, or of the immediate-GUI texture of that name drawn in the
	/// last frame, in screen pixels from the bottom left; null when neither shows.
	/// </summary>
	public Vector2? Find(string name)
	{
		GameObject go = GameObject.Find(name);
		if (go != null && go.guiTexture != null)
		{
			Rect r = go.guiTexture.GetScreenRect();
			return new Vector2(r.x + r.width / 2, r.y + r.height / 2);
		}
		for (int i = GUI.lastFrame.Count - 1; i >= 0; i--)
		{
			GUI.Draw d = GUI.lastFrame[i];
			if (d.texture != null && d.texture.name == name)
				return new Vector2(d.rect.x + d.rect.width / 2, Screen.height - (d.rect.y + d.rect.height / 2));
		}
		return null;
	}

	/// <summary>
	/// Prints the scene: its GUITextures, GUITexts, the last frame's immediate-GUI draws and the sounds
	/// that play.
	/// </summary>
	public void Show()
	{
		output.WriteLine("scene " + Application.loadedLevelName);
		foreach (GameObject go in EngineLoop.objects.ToArray())
		{
			if (!go.activeInHierarchy) continue;
			GUITexture t = go.guiTexture;
			if (t != null && t.enabled)
				output.WriteLine("  texture " + go.name + ": " + Name(t.texture) + " at " + t.GetScreenRect());
			GUIText text = go.guiText;
			if (text != null && text.enabled && text.text != "")
				output.WriteLine("  text " + go.name + ": " + text.text);
		}
		foreach (GUI.Draw d in GUI.lastFrame)
			output.WriteLine("  " + (d.button ? "button " : "draw ") + Name(d.texture) + " at " + d.rect);
		foreach (GameObject go in EngineLoop.objects.ToArray())
			if (go.transform.parent == null && go.activeSelf)
				foreach (AudioSource a in go.GetComponentsInChildren<AudioSource>())
					if (a.enabled && a.isPlaying)
						output.WriteLine(string.Format(CultureInfo.InvariantCulture, "  sound {0}: {1} (volume {2}, pitch {3})", a.gameObject.name, Name(a.clip), a.volume, a.pitch));
	}

	static string Name(Object o) { return o == null ? "(none)" : o.name; }

	/// <summary>Runs one command line; false when it is not a command.</summary>
	public bool Run(string line)
	{
		string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return true;
		float n;
		switch (w[0])
		{
			case "wait":
				if (w.Length != 2 || !Number(w[1], out n)) return false;
				Wait(n);
				return true;
			case "click":
			case "touch":
				Vector2? point = null;
				float x = 0, y = 0, seconds = 0;
				// A touch may end with the seconds it is held: touch NAME S, touch X Y S.
				bool xy = w.Length >= 3 && Number(w[1], out x) && Number(w[2], out y);
				int end = w.Length;
				if (w[0] == "touch" && (xy ? w.Length == 4 : w.Length >= 3) && Number(w[w.Length - 1], out seconds)) end--;
				if (xy && end == 3) point = new Vector2(x, y);
				else if (end >= 2) point = Find(string.Join(" ", w, 1, end - 1));
				if (point == null) { output.WriteLine("nothing called that is shown"); return true; }
				if (w[0] == "click") Click(point.Value); else Touch(point.Value, seconds);
				return true;
			case "key":
			case "hold":
				KeyCode key;
				if (w.Length < 2 || !Enum.TryParse(w[1], true, out key)) return false;
				if (w[0] == "key" && w.Length == 2) Key(key);
				else if (w[0] == "hold" && w.Length == 3 && Number(w[2], out n)) Hold(key, n);
				else return false;
				return true;
			case "tilt":
				if (w.Length != 2 || !Number(w[1], out n)) return false;
				Tilt(n);
				return true;
			case "focus":
				if (w.Length != 2 || (w[1] != "on" && w[1] != "off")) return false;
				Focus(w[1] == "on");
				return true;
			case "show":
				Show();
				return true;
		}
		return false;
	}

	static bool Number(string s, out float n) { return float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out n); }

	void Build(string level)
	{
		output.WriteLine("scene " + level);
		art = new Dictionary<string, Object>();
		switch (level)
		{
			case "Logo": Logo(); break;
			case "MainMenu": MainMenu(); break;
			case "optionScene": Options(); break;
			case "HelpScene": Help(); break;
			case "AboutScene": About(); break;
			case "loadingScene": Loading(); break;
			case "MapSelection": MapSelection(); break;
			case "raceSelection": RaceSelection(); break;
			case "carSelection": CarSelection(); break;
			case "rewardScene": Reward(); break;
			default: Track(level); break;
		}
	}

	// Blank placeholder art, named after the field it fills.
	Texture Tex(string name) { return Art<Texture>(name); }
	Texture2D Tex2D(string name) { return Art<Texture2D>(name); }
	AudioClip Clip(string name) { return Art<AudioClip>(name); }
	T Art<T>(string name) where T : Object, new()
	{
		Object o;
		if (!art.TryGetValue(name, out o)) art[name] = o = new T { name = name };
		return (T)o;
	}

	static GameObject Place(string name, Vector3 position)
	{
		GameObject go = new GameObject(name);
		go.transform.position = position;
		return go;
	}

	/// <summary>A GUITexture at a point given as a fraction of the screen, sized by its pixel inset.</summary>
	GUITexture Gui(string name, float x, float y, Rect inset, string texture)
	{
		GUITexture t = Place(name, new Vector3(x, y, 0)).AddComponent<GUITexture>();
		t.transform.localScale = Vector3.zero;
		t.pixelInset = inset;
		t.texture = texture == null ? null : Tex(texture);
		return t;
	}

	static GUIText Text(string name, float x, float y)
	{
		return Place(name, new Vector3(x, y, 0)).AddComponent<GUIText>();
	}
}

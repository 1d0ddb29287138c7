// Stand-in for the engine: input, time, screen, application and saved data. The host sets the
// input of each frame; the scripts read it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public enum KeyCode { None, Space, Escape, LeftArrow, RightArrow, UpArrow, DownArrow, S }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), wasHeld = new HashSet<KeyCode>();
		static bool mouseHeld, mouseWasHeld;
		static Touch[] currentTouches = new Touch[0];

		public static Vector3 mousePosition { get; private set; }
		/// <summary>
		/// Settable here from any code, unlike Unity, where acceleration is read-only and comes
		/// from the device.
		/// </summary>
		public static Vector3 acceleration { get; set; }

		// What the host holds down for the coming frames.
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static bool mouseButton;
		public static Vector3 pointer;
		public static List<Touch> touchesNext = new List<Touch>();

		internal static void Reset()
		{
			held.Clear(); wasHeld.Clear(); keys.Clear();
			mouseHeld = mouseWasHeld = mouseButton = false;
			currentTouches = new Touch[0];
			touchesNext.Clear();
			acceleration = Vector3.zero;
		}

		internal static void BeginFrame()
		{
			held.Clear();
			held.UnionWith(keys);
			currentTouches = touchesNext.ToArray();
			// The first touch also drives mouse button 0.
			if (currentTouches.Length > 0)
			{
				mousePosition = currentTouches[0].position;
				mouseHeld = currentTouches[0].phase != TouchPhase.Ended && currentTouches[0].phase != TouchPhase.Canceled;
			}
			else
			{
				mousePosition = pointer;
				mouseHeld = mouseButton;
			}
		}

		internal static void EndFrame()
		{
			wasHeld.Clear();
			wasHeld.UnionWith(held);
			mouseWasHeld = mouseHeld;
		}

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return held.Contains(key) && !wasHeld.Contains(key); }
		/// <summary>
		/// Only button 0 can ever report as held, so buttons 1 and 2 always give false here, unlike
		/// Unity, where they are the right and middle buttons.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseHeld && !mouseWasHeld; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && !mouseHeld && mouseWasHeld; }

		public static int touchCount { get { return currentTouches.Length; } }
		public static Touch GetTouch(int index) { return currentTouches[index]; }
		public static Touch[] touches { get { return (Touch[])currentTouches.Clone(); } }
	}

	public static class Time
	{
		internal static double now;
		public static float time { get { return (float)now; } }
		public static float deltaTime { get; private set; }
		public static float timeScale = 1f;

		internal static void Reset() { now = 0; deltaTime = 0; timeScale = 1f; }
		internal static void Advance()
		{
			// The step is EngineLoop.FrameTime times timeScale, not the measured length of the
			// frame as in Unity.
			deltaTime = EngineLoop.FrameTime * timeScale;
			now += deltaTime;
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Screen
	{
		/// <summary>
		/// Plain fields that any code can set, unlike Unity, where width and height are read-only
		/// and report the real window size.
		/// </summary>
		public static int width = 800;
		public static int height = 480;
		public static int sleepTimeout = SleepTimeout.SystemSetting;
	}

	public enum RuntimePlatform
	{
		OSXEditor, OSXPlayer, WindowsPlayer, OSXWebPlayer, WindowsWebPlayer, WindowsEditor,
		IPhonePlayer, Android, LinuxPlayer, WP8Player
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.WindowsPlayer;
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }

		// The load happens at the end of the frame; a name or index not in the build list is refused.
		public static void LoadLevel(string name)
		{
			if (Array.IndexOf(EngineLoop.levels, name) < 0)
				EngineLoop.output.WriteLine("level '" + name + "' is not in the build list");
			else
				EngineLoop.pendingLevel = name;
		}
		public static void LoadLevel(int index)
		{
			if (index < 0 || index >= EngineLoop.levels.Length)
				EngineLoop.output.WriteLine("level " + index + " is not in the build list");
			else
				EngineLoop.pendingLevel = EngineLoop.levels[index];
		}
		public static void Quit() { EngineLoop.quit = true; }
	}

	// Saved values, kept in a plain text file of "int|float key value" lines.
	public static class PlayerPrefs
	{
		static string loadedFrom;
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		static readonly Dictionary<string, float> floats = new Dictionary<string, float>();

		static string file = "playerprefs.txt";
		// The file the values go to; setting it reads the file again.
		public static string path { get { return file; } set { file = value; loadedFrom = null; } }

		static void Load()
		{
			if (loadedFrom == path) return;
			loadedFrom = path;
			ints.Clear();
			floats.Clear();
			if (!File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				string[] part = line.Split(' ');
				if (part.Length != 3) continue;
				if (part[0] == "int") ints[part[1]] = int.Parse(part[2], CultureInfo.InvariantCulture);
				else if (part[0] == "float") floats[part[1]] = float.Parse(part[2], CultureInfo.InvariantCulture);
			}
		}

		static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> p in ints) lines.Add("int " + p.Key + " " + p.Value.ToString(CultureInfo.InvariantCulture));
			foreach (KeyValuePair<string, float> p in floats) lines.Add("float " + p.Key + " " + p.Value.ToString("R", CultureInfo.InvariantCulture));
			string dir = Path.GetDirectoryName(Path.GetFullPath(path));
			Directory.CreateDirectory(dir);
			File.WriteAllLines(path, lines);
		}

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue)
		{
			Load();
			int v;
			return ints.TryGetValue(key, out v) ? v : defaultValue;
		}
		/// <summary>
		/// Each set rewrites the whole file at once, while Unity keeps values in memory until
		/// PlayerPrefs.Save is called or the application quits.
		/// </summary>
		public static void SetInt(string key, int value) { Load(); ints[key] = value; Save(); }

		public static float GetFloat(string key) { return GetFloat(key, 0); }
		public static float GetFloat(string key, float defaultValue)
		{
			Load();
			float v;
			return floats.TryGetValue(key, out v) ? v : defaultValue;
		}
		public static void SetFloat(string key, float value) { Load(); floats[key] = value; Save(); }
	}
}

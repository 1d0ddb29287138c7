using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A game started fresh for one test, with its own saved-data file, driven by the host's commands.
/// The test fails when a script threw.
/// </summary>
public class Play : IDisposable
{
	protected Game game;
	protected StringWriter printed = new StringWriter();
	protected readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");

	static readonly Dictionary<FieldInfo, object> firstValues = FirstValues();

	static Dictionary<FieldInfo, object> FirstValues()
	{
		Dictionary<FieldInfo, object> values = new Dictionary<FieldInfo, object>();
		foreach (Type t in typeof(NewMenuScript).Assembly.GetTypes())
			if (typeof(MonoBehaviour).IsAssignableFrom(t))
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					values[f] = f.GetValue(null);
		return values;
	}

	protected void Start(RuntimePlatform platform = RuntimePlatform.WindowsPlayer, int width = 800, int height = 480)
	{
		// A new process would start with the scripts' statics at their first values.
		foreach (KeyValuePair<FieldInfo, object> first in firstValues) first.Key.SetValue(null, first.Value);
		game = new Game(printed, prefs, platform, width, height);
	}

	/// <summary>Starts and waits through the splash screen to the main menu.</summary>
	protected void ToMainMenu(RuntimePlatform platform = RuntimePlatform.WindowsPlayer, int width = 800, int height = 480)
	{
		Start(platform, width, height);
		Do("wait 4.1");
		Assert.Equal("MainMenu", Scene);
	}

	protected void Do(params string[] commands)
	{
		foreach (string c in commands) Assert.True(game.Run(c), "not a command: " + c);
	}

	/// <summary>What the host's show command prints now.</summary>
	protected string WhatShowPrints()
	{
		int from = printed.GetStringBuilder().Length;
		Do("show");
		return printed.ToString().Substring(from);
	}

	protected static string Scene { get { return Application.loadedLevelName; } }

	protected static string Texture(string name) { return GameObject.Find(name).guiTexture.texture.name; }

	protected static string Text(string name) { return GameObject.Find(name).guiText.text; }

	public void Dispose()
	{
		File.Delete(prefs);
		Assert.True(EngineLoop.exceptions == 0, printed.ToString());
	}
}

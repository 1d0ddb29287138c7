using System;
using UnityEngine;

/// <summary>
/// Starts the game in the console: reads commands from standard input, one a line, until the game
/// quits or the input ends. Options: --platform NAME (WindowsPlayer unless told; Android for touch
/// and tilt), --screen WIDTHxHEIGHT (800x480 unless told), --prefs FILE (where the saved data goes,
/// playerprefs.txt in the working folder unless told).
/// </summary>
static class Program
{
	static int Main(string[] args)
	{
		RuntimePlatform platform = RuntimePlatform.WindowsPlayer;
		int width = 800, height = 480;
		string prefs = "playerprefs.txt";
		for (int i = 0; i < args.Length; i += 2)
		{
			string value = i + 1 < args.Length ? args[i + 1] : "";
			string[] size = value.Split('x');
			bool ok = args[i] == "--platform" ? Enum.TryParse(value, true, out platform)
				: args[i] == "--screen" ? size.Length == 2 && int.TryParse(size[0], out width) && int.TryParse(size[1], out height)
				: args[i] == "--prefs" && value != "";
			if (args[i] == "--prefs") prefs = value;
			if (!ok)
			{
				Console.Error.WriteLine("usage: host [--platform WindowsPlayer|Android] [--screen WIDTHxHEIGHT] [--prefs FILE]");
				return 2;
			}
		}

		Game game = new Game(Console.Out, prefs, platform, width, height);
		string line;
		while (!game.Over && (line = Console.ReadLine()) != null)
		{
			if (!game.Run(line))
				Console.WriteLine("commands: wait S | click NAME | click X Y | touch NAME [S] | touch X Y [S] | key KEY | hold KEY S | tilt X | focus on|off | show");
		}
		if (game.Over) Console.WriteLine("quit");
		return 0;
	}
}

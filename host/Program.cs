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
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			string[] size = args[i + 1].Split('x');
			if (args[i] == "--platform" && Enum.TryParse(args[i + 1], true, out platform)) continue;
			if (args[i] == "--screen" && size.Length == 2 && int.TryParse(size[0], out width) && int.TryParse(size[1], out height)) continue;
			if (args[i] == "--prefs") { prefs = args[i + 1]; continue; }
			Console.Error.WriteLine("usage: host [--platform WindowsPlayer|Android] [--screen 800x480] [--prefs FILE]");
			return 2;
		}
		if (args.Length % 2 != 0) { Console.Error.WriteLine("usage: host [--platform WindowsPlayer|Android] [--screen 800x480] [--prefs FILE]"); return 2; }

		Game game = new Game(Console.Out, prefs, platform, width, height);
		string line;
		while (!game.Over && (line = Console.ReadLine()) != null)
		{
			if (!game.Run(line))
				Console.WriteLine("commands: wait S | click NAME | click X Y | touch NAME | touch X Y | key KEY | hold KEY S | tilt X | focus on|off | show");
		}
		if (game.Over) Console.WriteLine("quit");
		return 0;
	}
}

using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using UnityEngine;

/// <summary>
/// usage: Host <serverUrl> <dataFolder>
/// Starts the game against the server at serverUrl, keeping its data and player prefs in
/// dataFolder, and reads commands from standard input, one a line. Engine log lines go to
/// dataFolder/log.txt.
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		if (args.Length < 2)
		{
			Console.Error.WriteLine("usage: Host <serverUrl> <dataFolder>");
			return 2;
		}
		Directory.CreateDirectory(args[1]);
		Debug.output = new StreamWriter(Path.Combine(args[1], "log.txt"), true) { AutoFlush = true };
		GameHost.BuildScene(args[0], args[1]);

		var lines = new BlockingCollection<string>();
		var reader = new Thread(() =>
		{
			string line;
			while ((line = Console.ReadLine()) != null) lines.Add(line);
			lines.Add("quit");
		}) { IsBackground = true };
		reader.Start();

		Console.WriteLine("commands: click <path> | type <path> <text> | back | show | wait <seconds> | quit");
		while (!Application.quitRequested)
		{
			string line;
			if (lines.TryTake(out line))
			{
				string output = GameHost.Execute(line);
				if (output.Length > 0) Console.WriteLine(output);
			}
			else
				GameHost.RunFor(GameHost.FrameSeconds);
		}
		return 0;
	}
}

// Starts the game as the device would: the splash scene first, then one typed command a line
// (see README), each followed by a frame and what the game logged.
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		Host.LoadScene("Splash");
		Console.WriteLine("Scene Splash");
		for (Host.Step(Game.FrameTime); Application.loadedLevelName == "Splash"; Host.Step(Game.FrameTime))
			Console.WriteLine("Loading bar " + GameObject.Find("Bar").GetComponent<UIProgressBar>().value.ToString("0.0"));
		Host.Step(Game.FrameTime);
		foreach (string line in Host.Log)
			Console.WriteLine(line);
		foreach (string line in Game.Show())
			Console.WriteLine(line);
		string command;
		while ((command = Console.ReadLine()) != null && command.Trim() != "quit")
			foreach (string line in Game.Run(command))
				Console.WriteLine(line);
	}
}

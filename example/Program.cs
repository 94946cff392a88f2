using System;
using UnityEngine;

/// <summary>
/// Starts the game here, as the device would: the scene, the frame loop, and a player's input
/// read from standard input, one command a line, until the input ends.
/// The saved settings (PlayerPrefs) are kept in the file GAME_PREFS names, else game.prefs here.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Host.SetPrefsFile(Environment.GetEnvironmentVariable("GAME_PREFS") ?? "game.prefs");
		Player.Start();
		Console.WriteLine(Player.Describe());
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (line.Trim() == "" || line.StartsWith("#"))
				continue;
			Console.WriteLine("> " + line.Trim());
			Console.WriteLine(Player.Do(line) ?? Player.Describe());
		}
	}
}

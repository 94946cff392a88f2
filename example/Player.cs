using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The player at the device: turns typed commands into mouse, touch and key input through the
/// engine stand-in, runs the frames at 60 a second, and tells what is on the screen.
/// </summary>
public static class Player
{
	public const int Width = 960, Height = 640;
	static Vector3 mouse;

	/// <summary>Starts the game as the device would: loads the scene and runs until the first
	/// screen is up.</summary>
	public static void Start()
	{
		Host.SetScreen(Width, Height);
		Scene.Load();
		Frames(60);
	}

	public static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			Host.Frame();
	}

	/// <summary>Runs one command: tap NAME, press X Y, move X Y, release, key NAME, wait SECONDS,
	/// background, foreground.</summary>
	public static string Do(string line)
	{
		string[] words = line.Trim().Split(' ', 2);
		string arg = words.Length > 1 ? words[1].Trim() : "";
		switch (words[0])
		{
			case "tap":
				GameObject item = GameObject.Find(arg);
				if (item == null || item.guiTexture == null)
					return "no " + arg + " on the screen";
				Mouse(Centre(item), true, 1);
				Mouse(mouse, false, 29);
				break;
			case "press":
			case "move":
				string[] xy = arg.Split(' ');
				Mouse(new Vector3(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture), 0), true, 2);
				break;
			case "release":
				Mouse(mouse, false, 2);
				break;
			case "key":
				Host.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), arg));
				Frames(30);
				break;
			case "background":
			case "foreground":
				Host.ApplicationPause(words[0] == "background");
				Frames(1);
				break;
			case "wait":
				Frames((int)Math.Round(float.Parse(arg, CultureInfo.InvariantCulture) * 60));
				break;
			default:
				return "commands: tap NAME, press X Y, move X Y, release, key NAME, wait SECONDS, background, foreground";
		}
		return null;
	}

	/// <summary>The screen point at the centre of an item's GUITexture.</summary>
	public static Vector3 Centre(GameObject item)
	{
		Rect inset = item.guiTexture.pixelInset;
		Vector3 at = item.transform.position;
		return new Vector3(at.x * Width + inset.x + inset.width / 2, at.y * Height + inset.y + inset.height / 2, 0);
	}

	static void Mouse(Vector3 position, bool held, int frames)
	{
		mouse = position;
		Host.SetMouse(position, held);
		Frames(frames);
	}

	/// <summary>What a player sees: the screens that are up, the texts they show, what OnGUI drew,
	/// the coins, and where the ball is on the screen while one is in play.</summary>
	public static string Describe()
	{
		var screens = new List<string>();
		foreach (GUIItemsManager screen in UnityEngine.Object.FindObjectsOfType<GUIItemsManager>())
			screens.Add(screen.name + " (" + screen.State + ")");
		var texts = new List<string>();
		foreach (GUIText text in UnityEngine.Object.FindObjectsOfType<GUIText>())
			if (text.enabled && !string.IsNullOrEmpty(text.text))
				texts.Add(text.name + ": " + text.text);
		string report = "screens: " + string.Join(", ", screens)
			+ "\ntexts: " + string.Join(" | ", texts)
			+ "\ndrawn: " + string.Join(" | ", Host.Drawn)
			+ "\ncoins: " + (GameManager.instance != null ? GameManager.instance.TotalGameCoin : 0);
		GameObject ball = GameObject.Find("Football");
		if (ball != null && Camera.main != null)
		{
			Vector3 point = Camera.main.WorldToScreenPoint(ball.transform.position);
			report += "\nball: " + Mathf.Round(point.x) + " " + Mathf.Round(point.y);
		}
		return report;
	}
}

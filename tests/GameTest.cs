using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the example's game as a new install would: a new PlayerPrefs file, the same
/// random seed, nothing left of another test's scene, and the scripts' static events cleared (a
/// new process would start without them). What the game prints is kept in Output; a script that
/// throws (the engine logs it and goes on) fails the test.
/// </summary>
public abstract class GameTest : IDisposable
{
	readonly string prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
	readonly TextWriter console = Console.Out, errorConsole = Console.Error;
	protected readonly StringWriter Output = new StringWriter();
	readonly StringWriter errors = new StringWriter();

	protected GameTest()
	{
		Console.SetOut(Output);
		Console.SetError(errors);
		Start();
	}

	/// <summary>Closes the game and starts it again; the PlayerPrefs file stays.</summary>
	protected void Start()
	{
		Host.Reset();
		foreach (FieldInfo field in typeof(GameEventManager).GetFields(BindingFlags.Static | BindingFlags.NonPublic))
			if (typeof(Delegate).IsAssignableFrom(field.FieldType))
				field.SetValue(null, null);
		GameEventManager.ActiveObjectList.Clear();
		Host.SetSeed(0);
		Host.SetPrefsFile(prefs);
		Player.Start();
	}

	public void Dispose()
	{
		PhonePlatform.StorePaid = false;
		Console.SetOut(console);
		Console.SetError(errorConsole);
		File.Delete(prefs);
		Assert.Equal("", errors.ToString());
	}

	protected static void Do(string command)
	{
		Assert.Null(Player.Do(command));
	}

	protected static void Tap(params string[] names)
	{
		foreach (string name in names)
			Do("tap " + name);
	}

	/// <summary>Waits, a tenth of a second at a time, until the condition holds or the time is up.</summary>
	protected static bool WaitFor(Func<bool> condition, float seconds)
	{
		for (float waited = 0; !condition(); waited += 0.1f)
		{
			if (waited > seconds)
				return false;
			Do("wait 0.1");
		}
		return true;
	}

	protected static bool Shown(string screen)
	{
		return GameObject.Find(screen + "(Clone)") != null;
	}

	protected static GUIItemsManager Screen(string name)
	{
		return GameObject.Find(name + "(Clone)").GetComponent<GUIItemsManager>();
	}

	protected static string Text(string name)
	{
		return GameObject.Find(name).guiText.text;
	}

	/// <summary>Collects the first day's bonus, picks the mode on MainMenu and plays against USA.</summary>
	protected static void StartRound(string mode)
	{
		Tap("CollectButton", mode, "Play");
		Do("wait 3");
	}

	/// <summary>Presses on the ball and swipes up by rise pixels, ending dx pixels to the side.</summary>
	protected static void Kick(float dx, float rise = 180)
	{
		Vector3 ball = Camera.main.WorldToScreenPoint(GameObject.Find("Football").transform.position);
		Do("press " + (int)ball.x + " " + (int)ball.y);
		Do("move " + (int)(ball.x + dx) + " " + (int)(ball.y + rise));
		Do("release");
	}

	protected static GameManager Game
	{
		get { return GameManager.instance; }
	}
}

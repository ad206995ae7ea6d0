using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine is static, so no test runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game as the example does: its scenes, its commands, and what it prints.
/// </summary>
static class Game
{
	/// <summary>
	/// Starts at the main menu from cleared PlayerPrefs and statics.
	/// </summary>
	public static string Start(params string[] commands)
	{
		PlayerPrefs.DeleteAll();
		MainMenuscript.SelectedColor = 0;
		MainMenuscript.SelecteddressColor = 0;
		LevelSelectionScript.mode = 0;
		Gamemanager.nextlevel = 0;
		Gamemanager.LevelCompStatus = 0;
		Loading.scene = 0;
		AudioListener.volume = 1f;
		return Restart(commands);
	}

	/// <summary>
	/// Starts the game again, keeping what is saved.
	/// </summary>
	public static string Restart(params string[] commands)
	{
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Scenes.Start();
		return output + Play(commands);
	}

	public static string Play(params string[] commands)
	{
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		foreach (string command in commands)
		{
			Program.Run(command);
		}
		return output.ToString();
	}

	public static T Get<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	public static bool Shown(string name)
	{
		return GameObject.Find(name) != null;
	}

	public static string Scene
	{
		get { return Application.loadedLevelName; }
	}
}

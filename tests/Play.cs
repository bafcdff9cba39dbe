using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game afresh, as the host does, with nothing saved.
/// </summary>
public abstract class Play
{
	protected readonly StringWriter log = new StringWriter();

	protected Play()
	{
		Console.SetError(log);
		// The last test's scene plays one more frame before it goes; then nothing is saved.
		Program.Start();
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Input.SetTouches();
		Input.acceleration = Vector3.zero;
		Program.Start();
	}

	/// <summary>
	/// Runs the host's commands; returns what they print.
	/// </summary>
	protected static string Run(params string[] commands)
	{
		string output = "";
		foreach (string command in commands)
			output += Program.Run(command);
		return output;
	}

	/// <summary>
	/// From jet select into a level, steering by stick or tilt.
	/// </summary>
	protected static void EnterLevel(int level, string controls = "tap buttons selectButtons")
	{
		Run("tap startButton gotoLevelSelect", "tap \"level (" + level + ")\" loadLevel " + level, controls);
	}

	protected static void Hit(string name, int damage)
	{
		Get<DamageManager>(name).ApplyDamage(new DamagePackage { Damage = damage });
	}

	protected static T Get<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	protected static string Text(string name)
	{
		return Get<UnityEngine.UI.Text>(name).text;
	}

	protected static string Sprite(string name)
	{
		return Get<UnityEngine.UI.Image>(name).sprite.name;
	}
}

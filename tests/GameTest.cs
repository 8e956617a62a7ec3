using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// A new game in the host, with its own save folder, driven by the host's commands.
/// </summary>
public abstract class GameTest
{
	protected GameTest()
	{
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString());
		Host.Start();
	}

	/// <summary>
	/// Runs the commands and gives what they logged.
	/// </summary>
	protected static List<string> Do(params string[] commands)
	{
		int from = Engine.log.Count;
		foreach (string command in commands)
			Host.Run(command);
		return Engine.log.GetRange(from, Engine.log.Count - from);
	}

	protected static bool Shown(string name) => Host.Find(name).activeSelf;

	protected static T Of<T>() where T : MonoBehaviour => Host.Script<T>();

	protected static void Play() => Do("press scMainMenu.btnStartGame");
}

using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Launches of the start, as a user runs it: a scene, typed commands, and what was printed.
/// </summary>
static class Run
{
	static StringWriter printed;

	/// <summary>
	/// A new prefs file for one test.
	/// </summary>
	public static string NewPrefs() { return Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt"); }

	public static string Start(string prefs, string scene, params string[] commands)
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs);
		printed = new StringWriter();
		Host.Start(scene, printed);
		return Do(commands);
	}

	/// <summary>
	/// More commands in the running launch; gives everything it printed so far.
	/// </summary>
	public static string Do(params string[] commands)
	{
		foreach (string c in commands) Host.Command(c);
		return printed.ToString();
	}

	public static T Get<T>(string path) where T : Component { return Engine.FindAny(path).GetComponent<T>(); }
}

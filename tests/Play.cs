using System;
using System.IO;
using UnityEngine;
using Xunit;

// Unity's scripts share one static world, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Drives the console player as a child would: a new run from level 0 (or from a level's Start),
/// then typed commands; returns what the game printed meanwhile.
/// </summary>
static class Play {

	public static string Start (params string[] commands) {
		StringWriter output = Capture ();
		Player.Begin ();
		return Commands (output, commands);
	}

	public static string Level (int level, params string[] commands) {
		StringWriter output = Capture ();
		Player.Begin ();
		Engine.Load (level);
		return Commands (output, commands);
	}

	public static string Then (params string[] commands) {
		return Commands (Capture (), commands);
	}

	public static void At (string name, float x, float y) {
		Vector3 position = GameObject.Find (name).transform.position;
		Assert.True (Math.Abs (position.x - x) < 0.01f && Math.Abs (position.y - y) < 0.01f, name + " is at " + position);
	}

	public static bool On (string button) {
		return GameObject.Find (button).GetComponent<tk2dButton> ().enabled;
	}

	// A repair level's end: next has slid in to (x, y), no stage is left live, and next loads the
	// level after.
	public static void NextLoads (int level, float x, float y) {
		At ("next", x, y);
		Assert.Equal ("flags:", Flags ());
		Then ("tap next play");
		Assert.Equal (level, Application.loadedLevel);
	}

	// The flags that are true, as the player's flags command prints them.
	public static string Flags () {
		return Then ("flags").Trim ();
	}

	static StringWriter Capture () {
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		return output;
	}

	static string Commands (StringWriter output, string[] commands) {
		foreach (string command in commands)
			Player.Command (command);
		return output.ToString ();
	}
}

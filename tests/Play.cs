using System;
using System.IO;
using UnityEngine;
using Xunit;

// Drives the example as a user would: typed commands, with what it printed.
static class Play
{
	static StringWriter output;

	public static string Start(bool mobile, params string[] commands)
	{
		output = new StringWriter();
		// Output is captured so Run can search what the game printed.
		Console.SetOut(output);
		Game.Start(mobile);
		return Run(commands);
	}

	public static string Run(params string[] commands)
	{
		foreach (string command in commands) {
			Game.Run(command);
		}
		// An exception the game only printed still fails the test, not just one it threw.
		Assert.DoesNotContain("Exception", output.ToString());
		return output.ToString();
	}

	public static GameObject Find(string name) => GameObject.Find(name);
	public static Transform Ball => GameObject.FindGameObjectWithTag("Player")?.transform;
	public static string Text(string name) => Find(name).GetComponent<UILabel>().text;

	// From the start to the first frames of the game, in level 1-6, with the ball spawned.
	public static void ToGame(int level, bool mobile = false)
	{
		Start(mobile, "frames 501");
		// Level 1 needs no click; each LevelRight moves one level up.
		for (int i = 1; i < level; i++) {
			Run("click LevelRight");
		}
		Run("click Go", "frames 101");
	}
}

// Plays sessions through the start (examples/Play) as a player would, from a new game, and reads the objects.
using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Session
{
	// A new game, as a new process would have it: the game's singletons anew, then the main menu.
	protected Session()
	{
		// The field names must match the private static fields. If one is renamed, GetField gives
		// null and SetValue throws before any test runs.
		typeof(GameManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		typeof(AdsHandler).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		Capture(Program.Begin);
	}

	// Hands the start these commands, one a line, and gives back what was printed.
	protected static string Run(params string[] commands)
	{
		return Capture(() => Array.ForEach(commands, Program.Execute));
	}

	static string Capture(Action play)
	{
		// Console.Out is swapped for the whole process, which is why parallel runs are disabled.
		// The finally restores it even when a command throws.
		TextWriter standard = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			play();
		}
		finally
		{
			Console.SetOut(standard);
		}
		return output.ToString();
	}

	// The last level built in that output, or null.
	protected static string Level(string output)
	{
		// Multiline lets ^ match at each line start, and the last match wins: "level A\nlevel B"
		// gives "B".
		MatchCollection built = Regex.Matches(output, "^level (\\w+)", RegexOptions.Multiline);
		return built.Count == 0 ? null : built[built.Count - 1].Groups[1].Value;
	}

	protected static float Alpha(string name)
	{
		return GameObject.Find(name).GetComponent<tk2dSprite>().color.a;
	}

	protected static string Sprite(string name)
	{
		return GameObject.Find(name).GetComponent<tk2dSprite>().spriteName;
	}

	protected static bool On(string name)
	{
		tk2dButton button = GameObject.Find(name).GetComponent<tk2dButton>();
		// A destroyed button counts as off, the same as a disabled one.
		return button != null && button.enabled;
	}

	protected static Vector3 Position(string name)
	{
		return GameObject.Find(name).transform.position;
	}

	protected static void At(string name, float x, float y)
	{
		// Positions compare to two decimal places, since tweens end near, not exactly on, their
		// targets.
		Assert.Equal(x, Position(name).x, 2);
		Assert.Equal(y, Position(name).y, 2);
	}
}

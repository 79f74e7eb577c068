// The start: it does the Unity engine's part for the game's scripts on the stand-in engine in stubs/.
// It builds a level's scripts through its level table, then hands them a player's taps, drags, keys and time,
// read one command a line from standard input (see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Program
{
	// The level table: the one place that says which scripts a level has.
	static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>
	{
		{ "MainMenu", () => { Level<MainMenu>(); On<BgSoundScript>("BgSound"); } },
		{ "SelectionScene", () => Level<SelectionScene>() },
		{ "HandSelection", () => Level<HandSelection>() },
		{ "FootSelection", () => Level<FootSelection>() },
		{ "HandOne", () => { Level<HandSceneOne>(); On<DragForHand>("Cleaner", "CreamEmptyLayer", "Shower", "Towel"); } },
		{ "HandTwo", () => { Level<HandSceneTwo>(); On<DragForHand>("Straightner", "CreamSplash"); } },
		{ "HandThree", () => Level<HandSceneThree>() },
		{ "FootOne", () => { Level<FootSceneOne>(); On<DragForFoot>("Shower", "Towel", "EmptyLayer1", "CreamSplash"); } },
		{ "FootTwo", () => { Level<FootSceneTwo>(); On<DragForFoot>("Straightner"); } },
		{ "FootThree", () => Level<FootSceneThree>() }
	};

	// The level script's object: taps are sent to it.
	static GameObject level;

	public static void Main()
	{
		Begin();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Execute(line);
		}
	}

	// A new game: the main menu is loaded.
	public static void Begin()
	{
		Engine.levelBuilder = Build;
		Application.LoadLevel("MainMenu");
		Engine.Frame(null);
	}

	static void Build(string name)
	{
		Console.WriteLine("level " + name);
		levels[name]();
	}

	static void Level<T>() where T : MonoBehaviour
	{
		level = new GameObject(typeof(T).Name);
		level.AddComponent<T>();
	}

	// GetComponent adds the script on first use, so an object kept through loads keeps the one it has.
	static void On<T>(params string[] names) where T : MonoBehaviour
	{
		foreach (string name in names)
		{
			GameObject.Find(name).GetComponent<T>();
		}
	}

	// One command; what follows a # is skipped.
	public static void Execute(string line)
	{
		int comment = line.IndexOf('#');
		string[] words = (comment < 0 ? line : line.Substring(0, comment)).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			return;
		}
		try
		{
			switch (words[0])
			{
				case "load":
					Load(words[1]);
					break;
				case "tap":
					Tap(words[1], words[2], words.Length > 3 ? (object)int.Parse(words[3], CultureInfo.InvariantCulture) : null);
					break;
				case "drag":
					Drag(words);
					break;
				case "key":
					Key(words[1]);
					break;
				case "wait":
					Wait(Number(words[1]));
					break;
				case "show":
					for (int i = 1; i < words.Length; i++)
					{
						Show(words[i]);
					}
					break;
				default:
					Console.WriteLine("unknown command: " + line.Trim());
					break;
			}
		}
		catch (Exception error) when (error is FormatException || error is IndexOutOfRangeException)
		{
			Console.WriteLine("unknown command: " + line.Trim());
		}
	}

	static void Load(string name)
	{
		if (!levels.ContainsKey(name))
		{
			Console.WriteLine("unknown level " + name);
			return;
		}
		Application.LoadLevel(name);
		Engine.Frame(null);
	}

	// A tap on an icon whose button is off or destroyed does nothing, as in the game.
	static void Tap(string name, string message, object number)
	{
		Engine.Frame(() =>
		{
			tk2dButton button = GameObject.Find(name).GetComponent<tk2dButton>();
			if (button != null && button.enabled)
			{
				level.SendMessage(message, number);
			}
		});
	}

	// drag OBJECT SECONDS X Y [X Y ...]: the pointer held at each point in turn for an equal share of the time.
	static void Drag(string[] words)
	{
		GameObject dragged = GameObject.Find(words[1]);
		float seconds = Number(words[2]);
		List<Vector3> points = new List<Vector3>();
		for (int i = 3; i < words.Length; i += 2)
		{
			points.Add(new Vector3(Number(words[i]), Number(words[i + 1]), 0f));
		}
		Engine.Frame(() =>
		{
			Input.mousePosition = dragged.transform.position;
			dragged.SendMessage("OnMouseDown");
		});
		foreach (Vector3 point in points)
		{
			for (int frame = Frames(seconds / points.Count); frame > 0; frame--)
			{
				Engine.Frame(() =>
				{
					Input.mousePosition = point;
					dragged.SendMessage("OnMouseDrag");
				});
			}
		}
		Engine.Frame(() => dragged.SendMessage("OnMouseUp"));
	}

	static void Key(string name)
	{
		KeyCode key;
		if (!Enum.TryParse(name, out key))
		{
			Console.WriteLine("unknown key " + name);
			return;
		}
		Input.heldKey = key;
		Engine.Frame(null);
		Input.heldKey = KeyCode.None;
	}

	static void Wait(float seconds)
	{
		for (int frame = Frames(seconds); frame > 0; frame--)
		{
			Engine.Frame(null);
		}
	}

	static void Show(string name)
	{
		GameObject shown = GameObject.Find(name);
		tk2dSprite sprite = shown.GetComponent<tk2dSprite>();
		tk2dButton button = shown.GetComponent<tk2dButton>();
		Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} at {1:0.00} {2:0.00} scale {3:0.00} alpha {4:0.00} sprite {5} button {6} sound {7}",
			name, shown.transform.position.x, shown.transform.position.y, shown.transform.localScale.x, sprite.color.a,
			sprite.spriteName ?? "-", button == null ? "gone" : button.enabled ? "on" : "off", shown.audio.isPlaying ? "on" : "off"));
	}

	static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	static int Frames(float seconds)
	{
		return (int)Math.Round(seconds / Time.deltaTime);
	}
}

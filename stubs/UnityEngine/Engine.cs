// A plain stand-in for the Unity engine (UnityEngine), which cannot run here: its player loop and static services.
// The start (examples/Play) drives it a frame at a time and hands it the level table; it runs 60 frames a second.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Engine
	{
		// Builds the named level's scripts: the start's level table.
		public static Action<string> levelBuilder;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static string levelToLoad;
		static readonly List<Routine> routines = new List<Routine>();

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public double wait;

			// Runs to the next yield; false once the coroutine has ended.
			public bool Advance()
			{
				if (!steps.MoveNext())
				{
					return false;
				}
				WaitForSeconds waitFor = steps.Current as WaitForSeconds;
				wait = waitFor != null ? waitFor.seconds : 0;
				return true;
			}
		}

		// One frame: Start of the scripts not yet started, the input, Update, coroutines, tweens, and last a pending level load.
		public static void Frame(Action input)
		{
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
			{
				if (!behaviour.started && !behaviour.destroyed)
				{
					behaviour.started = true;
					behaviour.Send("Start", null);
				}
			}
			if (input != null)
			{
				input();
			}
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
			{
				if (behaviour.started && behaviour.enabled && !behaviour.destroyed)
				{
					behaviour.Send("Update", null);
				}
			}
			// Time.deltaTime, as a float, is a hair over 1/60 s, so n frames always reach n/60 s.
			foreach (Routine routine in routines.ToArray())
			{
				routine.wait -= Time.deltaTime;
				if (routine.owner.destroyed || routine.wait <= 0 && !routine.Advance())
				{
					routines.Remove(routine);
				}
			}
			iTween.Step();
			if (levelToLoad != null)
			{
				string level = levelToLoad;
				levelToLoad = null;
				foreach (GameObject gameObject in objects.ToArray())
				{
					if (!gameObject.keptOnLoad)
					{
						Object.Destroy(gameObject);
					}
				}
				levelBuilder(level);
			}
			behaviours.RemoveAll(behaviour => behaviour.destroyed);
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
		{
			Routine routine = new Routine();
			routine.owner = owner;
			routine.steps = steps;
			if (routine.Advance())
			{
				routines.Add(routine);
			}
		}
	}

	public static class Application
	{
		public static void LoadLevel(string name)
		{
			Engine.levelToLoad = name;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("open URL " + url);
		}
	}

	public enum KeyCode
	{
		None,
		Escape
	}

	public static class Input
	{
		// Both set by the start: the pointer, and the key held in this frame.
		public static Vector3 mousePosition;
		public static KeyCode heldKey;

		public static bool GetKey(KeyCode key)
		{
			return key != KeyCode.None && key == heldKey;
		}
	}

	public static class Screen
	{
		public static bool showCursor = true;
	}

	public static class Time
	{
		public static float deltaTime
		{
			get { return 1f / 60f; }
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}

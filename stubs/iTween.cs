// A small working stand-in for iTween, the outside tweening library, which can't be had here.
// Written from the game's calls, with only what they use; it tweens on the stand-in engine's frames,
// and every ease is linear.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween
{
	public enum EaseType
	{
		easeOutElastic,
		linear
	}

	public enum LoopType
	{
		pingPong
	}

	static readonly List<iTween> running = new List<iTween>();

	GameObject target;
	bool scale;
	Hashtable args;
	float delay, time;
	double elapsed;
	bool started;
	Vector3 from, to;

	// Keys are read whatever their case.
	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i < args.Length; i += 2)
		{
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, false, args);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(target, true, args);
	}

	// A new tween of the same kind on an object replaces the one running there.
	static void Launch(GameObject target, bool scale, Hashtable args)
	{
		running.RemoveAll(tween => tween.target == target && tween.scale == scale);
		iTween added = new iTween();
		added.target = target;
		added.scale = scale;
		added.args = args;
		added.delay = args.Contains("delay") ? Convert.ToSingle(args["delay"]) : 0f;
		running.Add(added);
	}

	// The engine's tween step, once a frame.
	internal static void Step()
	{
		foreach (iTween tween in running.ToArray())
		{
			if (running.Contains(tween))
			{
				tween.Advance();
			}
		}
	}

	void Advance()
	{
		if (target.destroyed)
		{
			running.Remove(this);
			return;
		}
		elapsed += Time.deltaTime;
		if (elapsed < delay)
		{
			return;
		}
		if (!started)
		{
			started = true;
			from = Current();
			to = scale ? (Vector3)args["scale"] : new Vector3(Axis("x", from.x), Axis("y", from.y), from.z);
			if (args.Contains("speed"))
			{
				float speed = Convert.ToSingle(args["speed"]);
				time = speed > 0 ? (to - from).magnitude / speed : 0f;
			}
			else
			{
				time = Convert.ToSingle(args["time"]);
			}
		}
		double part = time > 0 ? (elapsed - delay) / time : 1;
		if (args.Contains("looptype"))
		{
			// pingPong: back and forth for ever.
			part %= 2;
			Set(Vector3.Lerp(from, to, (float)(part > 1 ? 2 - part : part)));
			return;
		}
		if (part < 1)
		{
			Set(Vector3.Lerp(from, to, (float)part));
			return;
		}
		Set(to);
		running.Remove(this);
		if (args.Contains("onComplete"))
		{
			GameObject receiver = args.Contains("onCompleteTarget") ? (GameObject)args["onCompleteTarget"] : target;
			if (!receiver.destroyed)
			{
				receiver.SendMessage((string)args["onComplete"]);
			}
		}
	}

	float Axis(string key, float unchanged)
	{
		return args.Contains(key) ? Convert.ToSingle(args[key]) : unchanged;
	}

	Vector3 Current()
	{
		return scale ? target.transform.localScale : target.transform.position;
	}

	void Set(Vector3 value)
	{
		if (scale)
		{
			target.transform.localScale = value;
		}
		else
		{
			target.transform.position = value;
		}
	}
}

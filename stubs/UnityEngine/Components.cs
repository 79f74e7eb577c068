// A plain stand-in for the Unity engine (UnityEngine), which cannot run here: the components the scripts use.
// There is no renderer, sound or physics: each keeps the state that the scripts set and read.
using System;

namespace UnityEngine
{
	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
	}

	public class Renderer : Component
	{
		public int sortingOrder;
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	// There is no renderer: nothing to emit.
	public class ParticleSystem : Component
	{
		public void Play()
		{
		}

		public void Stop()
		{
		}
	}

	public class BoxCollider : Component
	{
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent)
		{
		}
	}

	public class Camera
	{
		public static readonly Camera main = new Camera();

		// Screen to world one to one: there is no renderer.
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return position;
		}
	}
}

// A plain stand-in for the Unity engine (UnityEngine), which cannot run here: the object model.
// Only what the game's scripts call, and what the start (examples/Play) needs to drive it.
// Engine scenes are not written, so Find makes an object on first use and GetComponent adds a component on first use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Unlike Unity, whose Object compares equal to null once destroyed, this stub has no such
	/// overload, so a destroyed object stays non-null and only its destroyed flag tells.
	/// </summary>
	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		/// <summary>
		/// The object is marked destroyed and removed at once, whereas Unity delays the actual
		/// destruction until after the current Update loop.
		/// </summary>
		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
			obj.OnDestroyed();
		}

		public static void DontDestroyOnLoad(Object target)
		{
			Component component = target as Component;
			GameObject gameObject = component != null ? component.gameObject : (GameObject)target;
			gameObject.keptOnLoad = true;
		}

		internal virtual void OnDestroyed()
		{
		}
	}

	public class GameObject : Object
	{
		internal bool keptOnLoad;
		readonly List<Component> components = new List<Component>();
		readonly List<Type> destroyedTypes = new List<Type>();
		readonly Transform ownTransform;

		public GameObject(string name)
		{
			this.name = name;
			ownTransform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform
		{
			get { return ownTransform; }
		}

		public Renderer renderer
		{
			get { return GetComponent<Renderer>(); }
		}

		public AudioSource audio
		{
			get { return GetComponent<AudioSource>(); }
		}

		public ParticleSystem particleSystem
		{
			get { return GetComponent<ParticleSystem>(); }
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject gameObject in Engine.objects)
			{
				if (gameObject.name == name)
				{
					return gameObject;
				}
			}
			return new GameObject(name);
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
			{
				if (component is T)
				{
					return (T)component;
				}
			}
			if (destroyedTypes.Exists(type => typeof(T).IsAssignableFrom(type)))
			{
				return null;
			}
			return AddComponent<T>();
		}

		public T AddComponent<T>() where T : Component
		{
			T component = Activator.CreateInstance<T>();
			component.gameObject = this;
			components.Add(component);
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour != null)
			{
				Engine.behaviours.Add(behaviour);
				// Only Awake is sent here, unlike Unity, which also calls OnEnable when it adds an
				// enabled script.
				behaviour.Send("Awake", null);
			}
			return component;
		}

		public void SendMessage(string methodName)
		{
			SendMessage(methodName, null);
		}

		public void SendMessage(string methodName, object value)
		{
			bool received = false;
			foreach (Component component in components.ToArray())
			{
				MonoBehaviour behaviour = component as MonoBehaviour;
				if (behaviour != null && !behaviour.destroyed && behaviour.Send(methodName, value))
				{
					received = true;
				}
			}
			if (!received)
			{
				Debug.Log("SendMessage " + methodName + " has no receiver!");
			}
		}

		internal void Remove(Component component)
		{
			components.Remove(component);
			destroyedTypes.Add(component.GetType());
		}

		internal override void OnDestroyed()
		{
			foreach (Component component in components)
			{
				component.destroyed = true;
			}
			Engine.objects.Remove(this);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		internal override void OnDestroyed()
		{
			gameObject.Remove(this);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		const BindingFlags AnyMethod = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		internal bool started;

		public void StartCoroutine(string methodName)
		{
			Engine.StartCoroutine(this, (IEnumerator)GetType().GetMethod(methodName, AnyMethod).Invoke(this, null));
		}

		// Calls the script's method of that name, private or not, with the value where it takes one; false when it has none.
		internal bool Send(string methodName, object value)
		{
			MethodInfo method = GetType().GetMethod(methodName, AnyMethod);
			if (method == null)
			{
				return false;
			}
			method.Invoke(this, method.GetParameters().Length == 0 ? null : new object[] { value });
			return true;
		}
	}
}

/*
 * Stand-in for the Unity engine, not the engine itself: a small replacement, written for this
 * project, of the parts of UnityEngine that the game's scripts call, so that they build and run
 * on .NET. This file holds the objects and the engine's loop: GameObjects with their components,
 * the calls of Awake, Start, Update and OnDestroy, coroutines on simulated time, key presses and
 * the unloading of a scene. Engine.Run and Engine.PressKey are for the host (the example or a
 * test), which plays the part of the engine's scenes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>The first component of type T on an active object.</summary>
		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject gameObject in Engine.objects.ToArray())
			{
				if (gameObject.activeSelf)
				{
					T found = gameObject.GetComponent<T>();
					if (found != null)
						return found;
				}
			}
			return null;
		}

		public static void Destroy(Object obj)
		{
			if (obj == null || obj.destroyed)
				return;
			obj.destroyed = true;
			if (obj is GameObject gameObject)
			{
				Engine.objects.Remove(gameObject);
				foreach (Component component in gameObject.components.ToArray())
					Destroy(component);
			}
			else if (obj is Component component)
			{
				component.gameObject.components.Remove(component);
				if (component is MonoBehaviour behaviour && behaviour.awoken)
					Engine.Call(behaviour, "OnDestroy");
			}
		}

		/// <summary>Keeps the object, or the object of the component, when a scene unloads.</summary>
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject gameObject = target as GameObject ?? ((Component)target).gameObject;
			gameObject.kept = true;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		private bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform { get; }
		public bool activeSelf => active;

		public void SetActive(bool value)
		{
			active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.name = name;
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Object
		{
			foreach (Component component in components)
			{
				if (component is T found)
					return found;
			}
			return null;
		}

		/// <summary>The active object of that name.</summary>
		public static GameObject Find(string name)
		{
			return Engine.objects.Find(gameObject => gameObject.active && gameObject.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() where T : Object
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 localPosition;

		public void Translate(Vector3 translation)
		{
			localPosition += translation;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken;
		internal bool started;

		/// <summary>Runs the routine to its first yield now, and on from there in later frames.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Resume(new Engine.Routine { owner = this, body = routine });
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

	public static class Time
	{
		/// <summary>The length of a frame, in simulated seconds.</summary>
		public static float deltaTime => Engine.frameLength;
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key)
		{
			return Engine.keyDown == key;
		}
	}

	/// <summary>The engine's loop, on simulated time.</summary>
	public static class Engine
	{
		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double resumeAt;
		}

		internal const float frameLength = 0.02f;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static KeyCode? keyDown;
		private static readonly List<Routine> routines = new List<Routine>();
		private static KeyCode? keyPressed;
		private static long frames;

		/// <summary>Runs frames for a span of simulated seconds, at least one.</summary>
		public static void Run(float seconds)
		{
			for (long last = frames + Math.Max(1, (long)Math.Round(seconds / frameLength)); frames < last;)
				Frame();
		}

		/// <summary>Presses a key for the next frame.</summary>
		public static void PressKey(KeyCode key)
		{
			keyPressed = key;
		}

		private static double now => frames * (double)frameLength;

		private static void Frame()
		{
			frames++;
			keyDown = keyPressed;
			keyPressed = null;
			List<MonoBehaviour> pending;
			while ((pending = Behaviours(behaviour => !behaviour.awoken)).Count > 0)
			{
				foreach (MonoBehaviour behaviour in pending)
				{
					behaviour.awoken = true;
					Call(behaviour, "Awake");
				}
			}
			foreach (MonoBehaviour behaviour in Behaviours(behaviour => !behaviour.started))
			{
				if (Live(behaviour))
				{
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			}
			foreach (MonoBehaviour behaviour in Behaviours(behaviour => behaviour.started))
			{
				if (Live(behaviour))
					Call(behaviour, "Update");
			}
			foreach (Routine routine in routines.ToArray())
			{
				if (!Live(routine.owner))
					routines.Remove(routine);
				else if (now + 1e-5 >= routine.resumeAt)
					Resume(routine);
			}
			keyDown = null;
		}

		private static bool Live(MonoBehaviour behaviour)
		{
			return !behaviour.destroyed && behaviour.gameObject.activeSelf;
		}

		private static List<MonoBehaviour> Behaviours(Predicate<MonoBehaviour> match)
		{
			List<MonoBehaviour> found = new List<MonoBehaviour>();
			foreach (GameObject gameObject in objects.ToArray())
			{
				foreach (Component component in gameObject.components)
				{
					if (component is MonoBehaviour behaviour && Live(behaviour) && match(behaviour))
						found.Add(behaviour);
				}
			}
			return found;
		}

		internal static void Call(MonoBehaviour behaviour, string message)
		{
			MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		internal static void Resume(Routine routine)
		{
			routines.Remove(routine);
			if (!routine.body.MoveNext())
				return;
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.resumeAt = now + (wait != null ? wait.seconds : frameLength);
			routines.Add(routine);
		}

		/// <summary>Unloads the scene: every object not kept by DontDestroyOnLoad is destroyed.</summary>
		internal static void Unload()
		{
			foreach (GameObject gameObject in objects.ToArray())
			{
				if (!gameObject.kept)
					Object.Destroy(gameObject);
			}
		}
	}
}

// Stand-in for Unity's player loop, the host side of the engine stand-in (not a Unity API): the
// loaded scene's objects, game time in frames of 0.1 s, the lifecycle calls by reflection,
// coroutines, scene loading through the host's builder, and the event log.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const double FrameTime = 0.1;
		internal const double Tolerance = 1e-6;

		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly List<string> log = new List<string>();
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

		/// <summary>
		/// Makes the objects of scene i; the host registers it.
		/// </summary>
		public static Action<int> sceneBuilder;
		public static bool quit;
		internal static int? nextScene;

		static readonly List<Routine> routines = new List<Routine>();
		static int frame;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double due;
		}

		public static double time => frame * FrameTime;

		public static void Say(string line)
		{
			log.Add(line);
			Console.WriteLine(line);
		}

		/// <summary>
		/// Unloads the scene (OnDisable first), builds scene index, then Awake and OnEnable on its
		/// active behaviours.
		/// </summary>
		public static void LoadScene(int index)
		{
			nextScene = null;
			foreach (GameObject obj in objects.ToArray())
				Destroy(obj);
			routines.Clear();
			Say("scene " + index);
			sceneBuilder(index);
			foreach (MonoBehaviour behaviour in Behaviours())
				if (behaviour.gameObject.activeSelf && !behaviour.awake)
					Enable(behaviour);
		}

		/// <summary>
		/// One frame: Start before a behaviour's first Update, Update on active objects, then the
		/// coroutines that are due, then a scene load that was asked for.
		/// </summary>
		public static void Frame()
		{
			frame++;
			foreach (MonoBehaviour behaviour in Behaviours())
				if (Live(behaviour) && !behaviour.started)
				{
					behaviour.started = true;
					Send(behaviour, "Start");
				}
			foreach (MonoBehaviour behaviour in Behaviours())
				if (Live(behaviour) && behaviour.started)
					Send(behaviour, "Update");
			foreach (Routine routine in routines.ToArray())
				if (routine.due <= time + Tolerance && routines.Contains(routine))
					Step(routine);
			keys.Clear();
			if (nextScene is int index)
				LoadScene(index);
		}

		/// <summary>
		/// Calls a method of any access by reflection; false when the behaviour has none of that
		/// name taking these arguments.
		/// </summary>
		public static bool Send(Component target, string method, params object[] args)
		{
			MethodInfo found = target.GetType().GetMethod(method,
				BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
				args.Select(arg => arg.GetType()).ToArray(), null);
			found?.Invoke(target, args);
			return found != null;
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Step(new Routine { owner = owner, body = body });
		}

		/// <summary>
		/// Runs a coroutine to its next yield: WaitForSeconds resumes after that much game time,
		/// anything else next frame. A destroyed or inactive owner's coroutines stop.
		/// </summary>
		static void Step(Routine routine)
		{
			routines.Remove(routine);
			if (!Live(routine.owner) || !routine.body.MoveNext() || !Live(routine.owner))
				return;
			var wait = routine.body.Current as WaitForSeconds;
			routine.due = time + (wait != null ? wait.seconds : FrameTime);
			routines.Add(routine);
		}

		internal static void ActiveChanged(GameObject obj)
		{
			if (!obj.activeSelf)
				Disable(obj);
			else
				foreach (MonoBehaviour behaviour in obj.GetComponents<MonoBehaviour>())
					Enable(behaviour);
		}

		internal static void Destroy(Object obj)
		{
			if (obj == null || obj.destroyed)
				return;
			if (obj is GameObject gameObject)
			{
				if (gameObject.activeSelf)
					Disable(gameObject);
				foreach (Component component in gameObject.components)
					component.destroyed = true;
				objects.Remove(gameObject);
			}
			else if (obj is Component component)
			{
				if (component is MonoBehaviour behaviour && Live(behaviour))
					Send(behaviour, "OnDisable");
				component.gameObject.components.Remove(component);
			}
			obj.destroyed = true;
		}

		static void Enable(MonoBehaviour behaviour)
		{
			if (!behaviour.awake)
			{
				behaviour.awake = true;
				Send(behaviour, "Awake");
			}
			Send(behaviour, "OnEnable");
		}

		static void Disable(GameObject obj)
		{
			routines.RemoveAll(routine => routine.owner.gameObject == obj);
			foreach (MonoBehaviour behaviour in obj.GetComponents<MonoBehaviour>())
				if (behaviour.awake)
					Send(behaviour, "OnDisable");
		}

		static bool Live(MonoBehaviour behaviour) => !behaviour.destroyed && behaviour.gameObject.activeSelf;

		/// <summary>
		/// The behaviours of the loaded scene, in the order their objects were made.
		/// </summary>
		public static List<MonoBehaviour> Behaviours() =>
			objects.SelectMany(obj => obj.GetComponents<MonoBehaviour>()).ToList();
	}
}

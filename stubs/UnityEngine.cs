// Stand-in for the Unity engine, which is the game's host and is not rebuilt: only the types and
// members that the scripts call. The frame loop that drives them is in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public override string ToString() => name;

		public static void Destroy(Object obj) => Engine.Destroy(obj);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }
		public GameObject gameObject => this;

		/// <summary>
		/// Made in the loaded scene, as in Unity.
		/// </summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

		public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type);
			component.name = name;
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public void SetActive(bool value)
		{
			if (destroyed || value == activeSelf)
				return;
			activeSelf = value;
			Engine.ActiveChanged(this);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 forward = new Vector3(0, 0, 1);

		public void LookAt(Vector3 worldPosition)
		{
			Vector3 way = worldPosition - position;
			if (way.magnitude > 0)
				forward = way * (1 / way.magnitude);
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
	}

	public class MonoBehaviour : Component
	{
		internal bool awake;
		internal bool started;

		public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

		public static void print(object message) => Engine.Say(message.ToString());
	}

	public class Camera : Component
	{
	}

	/// <summary>
	/// A box collider: a cube of edge size around the object's position.
	/// </summary>
	public class Collider : Component
	{
		public float size = 1;
		public bool isTrigger;
	}

	public struct RaycastHit
	{
		public Transform transform;
		public float distance;
	}

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			return Raycast(origin, direction, out hitInfo, maxDistance, false);
		}

		/// <summary>
		/// The nearest active collider that the ray meets within maxDistance; one that the ray starts
		/// in is not hit. solidOnly leaves out triggers (the host's walls).
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, bool solidOnly)
		{
			hitInfo = new RaycastHit { distance = maxDistance };
			foreach (GameObject obj in Engine.objects)
			{
				Collider box = obj.GetComponent<Collider>();
				if (box == null || !obj.activeSelf || (solidOnly && box.isTrigger))
					continue;
				Vector3 from = origin - obj.transform.position;
				float[] start = { from.x, from.y, from.z }, way = { direction.x, direction.y, direction.z };
				float half = box.size / 2, near = 0, far = float.MaxValue;
				bool inside = true;
				for (int i = 0; i < 3; i++)
				{
					inside &= Math.Abs(start[i]) < half;
					if (way[i] == 0)
					{
						if (Math.Abs(start[i]) > half)
							far = -1;
						continue;
					}
					float a = (-half - start[i]) / way[i], b = (half - start[i]) / way[i];
					near = Math.Max(near, Math.Min(a, b));
					far = Math.Min(far, Math.Max(a, b));
				}
				if (inside || near > far || near > hitInfo.distance)
					continue;
				hitInfo = new RaycastHit { transform = obj.transform, distance = near };
			}
			return hitInfo.transform != null;
		}
	}

	public class AudioClip : Object
	{
		public float length;
	}

	/// <summary>
	/// Plays from Play until its clip's length has passed or Stop; with no clip nothing plays.
	/// </summary>
	public class AudioSource : Component
	{
		public AudioClip clip;
		double end;

		public bool isPlaying => Engine.time < end - Engine.Tolerance;

		public void Play()
		{
			if (clip == null)
				return;
			end = Engine.time + clip.length;
			Engine.Say("audio " + name);
		}

		public void Stop() => end = 0;
	}

	public class Animator : Component
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		string state;

		public void SetBool(string id, bool value) => bools[id] = value;

		public bool GetBool(string id) => bools.TryGetValue(id, out bool value) && value;

		public void Play(string stateName)
		{
			if (stateName == state)
				return;
			state = stateName;
			Engine.Say("anim " + name + " " + stateName);
		}
	}

	public class ParticleSystem : Component
	{
		public void Play() => Engine.Say("particles " + name);
	}

	public class MeshRenderer : Component
	{
		public bool enabled = true;
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public static class Random
	{
		static readonly System.Random numbers = new System.Random();

		/// <summary>
		/// min included, max excluded, as Unity's integer Range.
		/// </summary>
		public static int Range(int min, int max) => numbers.Next(min, max);
	}

	/// <summary>
	/// Kept in memory for the life of the process.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;

		public static void SetInt(string key, int value) => ints[key] = value;

		public static void DeleteAll() => ints.Clear();
	}

	public static class Application
	{
		public static string persistentDataPath = Path.Combine(
			Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "PointAndClickGame");

		public static void Quit()
		{
			Engine.quit = true;
			Engine.Say("quit");
		}

		public static void OpenURL(string url) => Engine.Say("url " + url);
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public enum KeyCode
	{
		B
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) => Engine.keys.Contains(key);
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>
		/// The scene changes at the end of the frame.
		/// </summary>
		public static void LoadScene(int sceneBuildIndex) => Engine.nextScene = sceneBuildIndex;
	}
}

namespace UnityEngine.UI
{
	/// <summary>
	/// The scripts only name this namespace in their using lines.
	/// </summary>
	class Placeholder
	{
	}
}

namespace UnityEngine.Advertisements
{
	/// <summary>
	/// The scripts only name this namespace in their using lines.
	/// </summary>
	class Placeholder
	{
	}
}

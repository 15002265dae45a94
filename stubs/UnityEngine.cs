// Stand-in for the Unity engine (UnityEngine): plain objects and components, PlayerPrefs in memory,
// time, and the frame loop that a host drives with Engine.Run. Only what the game's scripts call,
// plus what a host needs to drive them; nothing is drawn, heard or simulated.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void Destroy (Object obj)
		{
			if (obj is GameObject go) {
				go.destroyed = true;
				Engine.Objects.Remove (go);
			}
		}

		public static void DontDestroyOnLoad (Object target)
		{
			((GameObject)target).kept = true;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();
		internal bool destroyed, kept;

		public GameObject (string name)
		{
			this.name = name;
			Engine.Objects.Add (this);
			transform = AddComponent<Transform> ();
		}

		public GameObject gameObject {
			get { return this; }
		}

		public bool activeSelf { get; private set; } = true;

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof (T));
		}

		public Component AddComponent (Type type)
		{
			var component = (Component)Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			if (activeSelf) {
				component.Call ("Awake");
			}
			return component;
		}

		/// <summary>
		/// Calls the method on each of this object's behaviours that has it, as the engine sends a
		/// message such as OnTriggerEnter.
		/// </summary>
		public void SendMessage (string methodName, object value)
		{
			foreach (var component in components.ToArray ()) {
				component.Call (methodName, value);
			}
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return FindGameObjectsWithTag (tag).FirstOrDefault ();
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Engine.Objects.Where (o => o.activeSelf && o.tag == tag).ToArray ();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public string tag {
			get { return gameObject.tag; }
		}

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		/// <summary>
		/// Calls a method by name, private ones too, as the engine calls Start or Update; an
		/// exception is logged and the caller goes on, as in the engine.
		/// </summary>
		internal void Call (string methodName, object value = null)
		{
			var method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) {
				return;
			}
			try {
				method.Invoke (this, method.GetParameters ().Length == 0 ? null : new[] { value });
			} catch (TargetInvocationException e) {
				Debug.Log (e.InnerException);
			}
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke (string methodName, float time)
		{
			StartCoroutine (Delay (methodName, time));
		}

		IEnumerator Delay (string methodName, float time)
		{
			yield return new WaitForSeconds (time);
			Call (methodName);
		}

		public void StartCoroutine (IEnumerator routine)
		{
			var r = new Engine.Routine { owner = this, steps = routine };
			Engine.routines.Add (r);
			Engine.Resume (r);
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// The frame loop and the object list, driven by the host; the engine's own part.
	/// </summary>
	public static class Engine
	{
		public const float Step = 0.02f;
		public static readonly List<GameObject> Objects = new List<GameObject> ();
		/// <summary>
		/// The build settings' scene list: a scene's build index is its place here.
		/// </summary>
		public static string[] Scenes = new string[0];

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public double due;
		}

		internal static readonly List<Routine> routines = new List<Routine> ();
		static double clock;

		internal static void Resume (Routine r)
		{
			if (r.steps.MoveNext ()) {
				var wait = r.steps.Current as WaitForSeconds;
				r.due = clock + (wait == null ? 0 : wait.seconds);
			} else {
				routines.Remove (r);
			}
		}

		/// <summary>
		/// Runs that many seconds of frames, Step seconds each.
		/// </summary>
		public static void Run (float seconds)
		{
			for (int i = 0; i < Math.Round (seconds / Step); i++) {
				Frame ();
			}
		}

		/// <summary>
		/// One frame: Start once before the first Update, then Update and FixedUpdate on every
		/// enabled behaviour of an active object; then the invokes and coroutines that are due in
		/// scaled time, so a time scale of 0 holds them.
		/// </summary>
		public static void Frame ()
		{
			Time.deltaTime = Step * Time.timeScale;
			var behaviours = Objects.SelectMany (o => o.components).OfType<MonoBehaviour> ().ToArray ();
			foreach (var b in behaviours) {
				if (Live (b) && !b.started) {
					b.started = true;
					b.Call ("Start");
				}
			}
			foreach (string message in new[] { "Update", "FixedUpdate" }) {
				foreach (var b in behaviours) {
					if (Live (b) && b.started) {
						b.Call (message);
					}
				}
			}
			clock += Time.deltaTime;
			foreach (var r in routines.ToArray ()) {
				if (r.owner.gameObject.destroyed) {
					routines.Remove (r);
				} else if (r.due <= clock + 1e-5) {
					Resume (r);
				}
			}
		}

		static bool Live (MonoBehaviour b)
		{
			return !b.gameObject.destroyed && b.gameObject.activeSelf && b.enabled;
		}

		/// <summary>
		/// A clean start: no objects, invokes, coroutines, PlayerPrefs or scene handlers, time at
		/// scale 1.
		/// </summary>
		public static void Reset ()
		{
			Objects.Clear ();
			routines.Clear ();
			SceneManagement.SceneManager.handlers.Clear ();
			PlayerPrefs.DeleteAll ();
			Time.timeScale = 1f;
			AudioListener.volume = 1f;
			clock = 0;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Vector3 forward {
			get { return new Vector3 (0, 0, 1); }
		}

		/// <summary>
		/// Keeps no rotation, so a move in the object's own space goes the same way as in the world's.
		/// </summary>
		public void Translate (Vector3 translation, Space relativeTo = Space.Self)
		{
			position += translation;
		}
	}

	public enum Space
	{
		World,
		Self
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude {
			get { return (float)Math.Sqrt (x * x + y * y + z * z); }
		}

		public Vector3 normalized {
			get { return magnitude == 0 ? this : this * (1 / magnitude); }
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public static float Distance (Vector3 a, Vector3 b)
		{
			return (a - b).magnitude;
		}

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			var toTarget = target - current;
			if (toTarget.magnitude <= maxDistanceDelta) {
				return target;
			}
			return current + toTarget.normalized * maxDistanceDelta;
		}
	}

	public class Collider : Component
	{
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool> ();

		public void SetBool (string name, bool value)
		{
			bools [name] = value;
		}

		public bool GetBool (string name)
		{
			return bools.TryGetValue (name, out bool value) && value;
		}
	}

	public class Rigidbody : Component
	{
		public void AddTorque (Vector3 torque)
		{
		}
	}

	public class MeshRenderer : Component
	{
		public bool enabled = true;
	}

	public class AudioSource : Behaviour
	{
		public void Play ()
		{
		}
	}

	public class Material : Object
	{
	}

	public class Sprite : Object
	{
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute (string header)
		{
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		/// <summary>
		/// Every stored key, for a host that shows what changed.
		/// </summary>
		public static IReadOnlyDictionary<string, int> All {
			get { return ints; }
		}

		public static int GetInt (string key)
		{
			return ints.TryGetValue (key, out int value) ? value : 0;
		}

		public static void SetInt (string key, int value)
		{
			ints [key] = value;
		}

		public static bool HasKey (string key)
		{
			return ints.ContainsKey (key);
		}

		public static void DeleteAll ()
		{
			ints.Clear ();
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime;
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public static class Application
	{
		public static void LoadLevel (int index)
		{
			SceneManagement.SceneManager.Load (index);
		}

		/// <summary>
		/// There is no browser here: prints the address instead.
		/// </summary>
		public static void OpenURL (string url)
		{
			Debug.Log ("OpenURL: " + url);
		}
	}

	public static class RenderSettings
	{
		public static Material skybox;
	}

	public static class Resources
	{
		public static T[] FindObjectsOfTypeAll<T> () where T : Object
		{
			return Engine.Objects.SelectMany (o => o.components).OfType<T> ().ToArray ();
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		public static int Range (int min, int max)
		{
			return random.Next (min, max);
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}
}

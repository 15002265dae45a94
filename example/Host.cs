// The engine's part at run time: it loads the scenes, turns a tap into a button's call, a run into
// an object into OnTriggerEnter on both, and waiting into frames, and tells what changed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
	static Dictionary<GameObject, bool> shown = new Dictionary<GameObject, bool> ();
	static Dictionary<string, int> prefs = new Dictionary<string, int> ();
	static Dictionary<(GameObject, string), string> state = new Dictionary<(GameObject, string), string> ();

	/// <summary>
	/// Loads that scene, scene 0 if none, and runs its first frame; each scene is built in the
	/// first sceneLoaded handler, before the scripts' own.
	/// </summary>
	public static void Launch (int scene = 0)
	{
		Engine.Scenes = Scenes.Names;
		prefs = new Dictionary<string, int> (PlayerPrefs.All);
		SceneManager.sceneLoaded += Loaded;
		Application.LoadLevel (scene);
		Engine.Frame ();
	}

	static void Loaded (Scene scene, LoadSceneMode mode)
	{
		Console.WriteLine ("scene loaded: " + scene.name);
		Scenes.Build (scene.name);
		foreach (var o in Engine.Objects) {
			shown.TryAdd (o, o.activeSelf);
		}
		foreach (var pair in State ()) {
			state.TryAdd (pair.Key, pair.Value);
		}
	}

	/// <summary>
	/// A button press: calls that public method of the component of that class in the scene.
	/// </summary>
	public static void Click (string component, string method, int? number = null)
	{
		var target = Resources.FindObjectsOfTypeAll<MonoBehaviour> ().FirstOrDefault (c => c.GetType ().Name == component)
			?? throw new ArgumentException ("no component " + component + " in this scene");
		var call = target.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public)
			?? throw new ArgumentException (component + " has no method " + method);
		call.Invoke (target, number == null ? null : new object[] { number.Value });
		Engine.Frame ();
	}

	/// <summary>
	/// The player runs into that object: OnTriggerEnter reaches the scripts of both, each with the
	/// other's collider.
	/// </summary>
	public static void Hit (string name)
	{
		var target = Engine.Objects.FirstOrDefault (o => o.name == name) ?? throw new ArgumentException ("no object " + name);
		var collider = target.GetComponent<Collider> () ?? throw new ArgumentException (name + " has no collider");
		var player = GameObject.FindGameObjectWithTag ("Player") ?? throw new ArgumentException ("no player in this scene");
		if (!target.activeSelf) {
			throw new ArgumentException (name + " is hidden");
		}
		player.SendMessage ("OnTriggerEnter", collider);
		target.SendMessage ("OnTriggerEnter", player.GetComponent<Collider> ());
		Engine.Frame ();
	}

	public static void Wait (float seconds)
	{
		Engine.Run (seconds);
	}

	/// <summary>
	/// The objects turned on or off, what else the screen shows and the PlayerPrefs changed since
	/// the last call.
	/// </summary>
	public static List<string> Changes ()
	{
		var lines = new List<string> ();
		foreach (var o in Engine.Objects) {
			if (shown.TryGetValue (o, out bool was) && was != o.activeSelf) {
				lines.Add (o.name + (o.activeSelf ? ": on" : ": off"));
			}
		}
		var now = State ();
		foreach (var pair in now) {
			if (state.TryGetValue (pair.Key, out string was) && was != pair.Value) {
				lines.Add (pair.Key.Item2 + pair.Value);
			}
		}
		state = now;
		foreach (var pref in PlayerPrefs.All) {
			if (!prefs.TryGetValue (pref.Key, out int value) || value != pref.Value) {
				lines.Add ("prefs: " + pref.Key + " = " + pref.Value);
			}
		}
		shown = Engine.Objects.ToDictionary (o => o, o => o.activeSelf);
		prefs = new Dictionary<string, int> (PlayerPrefs.All);
		return lines;
	}

	/// <summary>
	/// What the screen shows beside the objects turned on or off: each line's start, by object,
	/// with its value.
	/// </summary>
	static Dictionary<(GameObject, string), string> State ()
	{
		var values = new Dictionary<(GameObject, string), string> {
			{ (null, "skybox = "), RenderSettings.skybox?.name },
			{ (null, "time scale = "), Number (Time.timeScale) },
			{ (null, "volume = "), Number (AudioListener.volume) }
		};
		foreach (var o in Engine.Objects) {
			var at = o.transform.position;
			values [(o, o.name + ": at ")] = Number (at.x) + ", " + Number (at.y) + ", " + Number (at.z);
			if (o.GetComponent<Text> () is Text text) {
				values [(o, o.name + ": text = ")] = text.text;
			}
			if (o.GetComponent<Image> () is Image image) {
				values [(o, o.name + ": sprite = ")] = image.sprite?.name;
			}
			if (o.GetComponent<SplineWalker> () is SplineWalker walker) {
				values [(o, o.name + ": speed = ")] = Number (walker.Speed);
			}
		}
		return values;
	}

	static string Number (float value)
	{
		// Adding 0 turns a rounded -0 into 0.
		return (Math.Round (value, 3) + 0.0).ToString (CultureInfo.InvariantCulture);
	}
}

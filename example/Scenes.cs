// The game's scenes, built from the project's own components the way the engine loads them; the
// engine's scene files are not written. What a public field names and a scene doesn't wire is a
// blank placeholder named after the component and the field.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using FluffyUnderware.Curvy;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Build is run from Host's sceneLoaded handler with the loaded scene's name. It wires some objects
/// by hand, then gives every still-null public reference field of the game's scripts a placeholder
/// named "Owner.field" or "Owner.field[i]", the names the tests look up.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// The build settings: scene 0 is the menu, scene 1 the level.
	/// </summary>
	public static readonly string[] Names = { "Menu", "Scene", "MainMenu", "SelectRobot", "LevelSelection" };

	/// <summary>
	/// Placeholder arrays as long as the indexes the scripts use; any other is 3 long.
	/// </summary>
	static readonly Dictionary<string, int> lengths = new Dictionary<string, int> {
		{ "Levels", 15 }, { "skyboxes", 15 }, { "MissionSets", 10 }, { "Gogglles", 2 },
		{ "locks", 17 }, { "skips", 17 }, { "buttons", 17 },
		{ "daily", 8 }, { "TickImage", 8 }, { "dailychallanges", 8 }, { "DailyChallange", 8 }
	};

	/// <summary>
	/// The placeholders, or arrays of them, that are shown when their scene starts; the others
	/// start hidden.
	/// </summary>
	static readonly string[] shown = {
		"mainmenumanager.privacy", "mainmenumanager.Players[0]", "mainmenumanager.Cabs[0]",
		"mainmenumanager.Gogglles[0]", "mainmenumanager.SelectionImages[0]", "mainmenumanager.Selections[0]",
		"Lockmanager.locks", "lockmanager.locks", "complete1.daily", "choosecontrol.choosecontrolpannal",
		"skateboard.CabPlayer", "selectcharachter.girl", "selectcharachter.select"
	};

	/// <summary>
	/// A scene name missing from the switch builds no objects of its own, but the fill pass below
	/// still runs over whatever exists.
	/// </summary>
	public static void Build (string scene)
	{
		switch (scene) {
		case "Menu":
			Menu ();
			break;
		case "Scene":
			Level ();
			break;
		case "MainMenu":
			With ("mainmenu", typeof (mianmenu));
			break;
		case "SelectRobot":
			With ("selectrobot", typeof (selectcharachter));
			break;
		case "LevelSelection":
			With ("levelselection", typeof (lockmanager), typeof (LevelSelectionManager));
			break;
		}
		// Filling comes after the hand wiring, so fields set in Menu or Level are non-null and
		// kept. The components are collected before the loop, so the scripts on placeholders that
		// Fill creates are not filled in this pass.
		foreach (var script in Resources.FindObjectsOfTypeAll<MonoBehaviour> ()) {
			// Only scripts whose type lives in mainmenumanager's assembly are filled.
			if (script.GetType ().Assembly == typeof (mainmenumanager).Assembly) {
				Fill (script);
			}
		}
	}

	static void Menu ()
	{
		// With adds components to an active object, so each Awake runs here in the listed order,
		// before any field below is wired and before Fill; Start waits for the first frame.
		var menu = With ("menu", typeof (mainmenumanager), typeof (Lockmanager), typeof (ManageMissionSets), typeof (showmissionbanner),
			typeof (mainmenuloadads), typeof (loadingads), typeof (loadvideads), typeof (LOADINGADD), typeof (missionsetads));
		With ("shop", typeof (buycab2), typeof (buycab3), typeof (buyjasper), typeof (buygoogle2), typeof (activecab1select), typeof (activegoogle1select));
		var daily = With ("mainmenumanager.dailychallange", typeof (complete1), typeof (challange1complete), typeof (ManageDailyChallanges), typeof (DailyChallange1));
		// Hidden after its components' Awake ran, so they get no Start or Update until something
		// shows the object.
		daily.SetActive (false);
		// Setting the field here stops Fill from replacing it with a blank of the same name.
		menu.GetComponent<mainmenumanager> ().dailychallange = daily;
		With ("LanguageManager", typeof (LanguageManager));
		With ("title", typeof (Text), typeof (LanguageTextComponent));
		With ("logo", typeof (Image), typeof (LanguageImageComponent));
	}

	static void Level ()
	{
		var level = With ("level", typeof (LevelManager), typeof (cabmanager), typeof (GoggleManager), typeof (charachtermanager),
			typeof (choosecontrol), typeof (pauseads), typeof (playareaads));
		// The "Player" tag is what Host.Hit finds with FindGameObjectWithTag, and Thing gives the
		// player the collider passed to the other side.
		var player = Thing ("player", "Player", typeof (Animator), typeof (key), typeof (bottletrigger), typeof (heart), typeof (Barrier),
			typeof (LevelComplete), typeof (Magnet), typeof (skateboard), typeof (speedup), typeof (SplineWalker), typeof (FollowSpline));
		// At time scale 1 a frame moves it 0.02 along z, so one second of 50 frames moves it 1.
		player.GetComponent<SplineWalker> ().Speed = 1f;
		var hand = With ("hand", typeof (MeshRenderer));
		hand.tag = "hand";
		// Plain named objects rather than placeholders; the one array is shared by Barrier and
		// heart, so both act on the same hearts.
		var hearts = new[] { new GameObject ("hearts[0]"), new GameObject ("hearts[1]"), new GameObject ("hearts[2]") };
		var fail = With ("FailPanel", typeof (faillevelads));
		fail.SetActive (false);
		var complete = With ("LevelCompletePanel", typeof (completepanalads));
		complete.SetActive (false);

		// The same panel is LevelManager.FailPanal and Barrier.LevelFail, so a failure from either
		// shows the object the tests call "FailPanel".
		level.GetComponent<LevelManager> ().FailPanal = fail;
		var barrier = player.GetComponent<Barrier> ();
		barrier.Player = barrier.PlayerCube = player;
		barrier.hearts = player.GetComponent<heart> ().hearts = hearts;
		barrier.LevelFail = fail;
		var end = player.GetComponent<LevelComplete> ();
		end.player = player;
		end.LevelCompletePannal = complete;
		var magnet = player.GetComponent<Magnet> ();
		magnet.player = player.transform;
		magnet.handmagnet = hand;

		// Each pickup 1 lies within the magnet's reach of the hand, each pickup 2 out of it.
		foreach (string tag in new[] { "key", "bottle", "heart", "Magnet", "SkateBoard", "speedup", "coins" }) {
			Thing (tag + "1", tag).transform.position = new Vector3 (0.5f, 0, 0);
			Thing (tag + "2", tag).transform.position = new Vector3 (5f, 0, 0);
		}
		// Runs after the loop so both coins exist; FindGameObjectsWithTag returns only active
		// objects.
		magnet.COINS = GameObject.FindGameObjectsWithTag ("coins");
		Thing ("Barrier1", "Barrier");
		Thing ("Barrier2", "Barrier");
		Thing ("Barrier3", "Barrier");
		Thing ("End", "End");

		var random = With ("random", typeof (keyrandom), typeof (keyrandom1), typeof (keyrandom2), typeof (heartrandom));
		// Hidden objects are skipped by tag searches, and Host.Hit rejects them until something
		// shows them.
		random.GetComponent<keyrandom> ().Key = Hidden (Thing ("key3", "key"));
		random.GetComponent<keyrandom1> ().Key = Hidden (Thing ("key4", "key"));
		random.GetComponent<keyrandom2> ().heart = Hidden (Thing ("heart3", "heart"));
		random.GetComponent<heartrandom> ().Key = Hidden (Thing ("heart4", "heart"));
		With ("spinner", typeof (Rigidbody), typeof (setpos));
		// A collider with the default tag, so Host.Hit can reach its script's OnTriggerEnter.
		Thing ("activenextarray", "Untagged", typeof (activenextarray));
		Thing ("repeatspline", "Untagged", typeof (repeatspline));

		var starting = With ("startingcharachters", typeof (activatestartingcgharachter), typeof (activatestartingcgharachter1), typeof (activatenext));
		var reward = Thing ("dailychallangecomplete", "Untagged", typeof (dailychallangecomplete)).GetComponent<dailychallangecomplete> ();
		reward.main = starting;
		reward.thischar = reward.gameObject;
		// Fill skips value-type fields, so an int keeps its default unless it is set here.
		Thing ("activenextchar", "Untagged", typeof (activenextchar)).GetComponent<activenextchar> ().i = 1;
		Thing ("activenextchar1", "Untagged", typeof (activenextchar1)).GetComponent<activenextchar1> ().i = 1;
		Thing ("charachtertrigger", "Untagged", typeof (charachtertrigger));
	}

	/// <summary>
	/// The object starts active, so AddComponent runs each component's Awake as soon as it is
	/// added.
	/// </summary>
	static GameObject With (string name, params Type[] components)
	{
		var go = new GameObject (name);
		foreach (var type in components) {
			go.AddComponent (type);
		}
		return go;
	}

	/// <summary>
	/// An object the player can run into: a tagged collider.
	/// </summary>
	static GameObject Thing (string name, string tag, params Type[] components)
	{
		var go = With (name, components);
		go.tag = tag;
		// The collider goes on last, so the listed components' Awake cannot find it.
		go.AddComponent<Collider> ();
		return go;
	}

	static GameObject Hidden (GameObject go)
	{
		go.SetActive (false);
		return go;
	}

	static void Fill (Component script)
	{
		string owner = script.GetType ().Name;
		foreach (var field in script.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public)) {
			if (field.FieldType.IsValueType || field.GetValue (script) != null) {
				continue;
			}
			string name = owner + "." + field.Name;
			if (field.FieldType.IsArray) {
				// The length is looked up by field name alone, whatever the owner:
				// LevelManager.Levels gets 15 entries, LevelManager.Levels[0] to [14]; an unlisted
				// field gets 3.
				var array = Array.CreateInstance (field.FieldType.GetElementType (), lengths.TryGetValue (field.Name, out int n) ? n : 3);
				for (int i = 0; i < array.Length; i++) {
					array.SetValue (Blank (field.FieldType.GetElementType (), name + "[" + i + "]"), i);
				}
				field.SetValue (script, array);
			} else {
				field.SetValue (script, Blank (field.FieldType, name));
			}
		}
	}

	static object Blank (Type type, string name)
	{
		// A string field gets its own placeholder name as its value.
		if (type == typeof (string)) {
			return name;
		}
		// Other assets such as Material or Sprite are made with their parameterless constructor
		// and named; they are not objects in the scene.
		if (type != typeof (GameObject) && !typeof (Component).IsAssignableFrom (type)) {
			var asset = (UnityEngine.Object)Activator.CreateInstance (type);
			asset.name = name;
			return asset;
		}
		var go = new GameObject (name);
		// Either an exact match or every element of a listed array. "Lockmanager.locks" shows each
		// Lockmanager.locks[i], while "mainmenumanager.Players[0]" shows only that element.
		go.SetActive (shown.Any (s => name == s || name.StartsWith (s + "[")));
		// The component is added after SetActive, so on a hidden placeholder its Awake is not run.
		return type == typeof (GameObject) ? go : go.AddComponent (type);
	}
}

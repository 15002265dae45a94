using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// The engine stand-in is static: each test starts from a clean one and drives the game with the
/// host's own clicks, hits and waits.
/// </summary>
public abstract class Play
{
	protected Play ()
	{
		Engine.Reset ();
		LanguageManager.isLoad = false;
	}

	protected static GameObject Find (string name)
	{
		return Engine.Objects.Single (o => o.name == name);
	}

	protected static bool Shown (string name)
	{
		return Find (name).activeSelf;
	}

	protected static T Get<T> () where T : UnityEngine.Object
	{
		return Resources.FindObjectsOfTypeAll<T> ().Single ();
	}

	protected static int Pref (string key)
	{
		return PlayerPrefs.GetInt (key);
	}

	protected static string Scene ()
	{
		return SceneManager.GetActiveScene ().name;
	}

	/// <summary>
	/// Loads scene 0 again with the stored prefs, as the next launch does.
	/// </summary>
	protected static void Relaunch ()
	{
		Application.LoadLevel (0);
		Engine.Frame ();
	}

	/// <summary>
	/// From the menu: selects that level and chooses Touch.
	/// </summary>
	protected static void StartLevel (int level)
	{
		Host.Click ("mainmenumanager", "SelectLevel", level);
		Host.Click ("choosecontrol", "Touch");
	}

	protected static string Printed (Action act)
	{
		var console = Console.Out;
		var output = new StringWriter ();
		Console.SetOut (output);
		try {
			act ();
		} finally {
			Console.SetOut (console);
		}
		return output.ToString ();
	}
}

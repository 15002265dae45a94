// Stand-in for Unity's scene loading (UnityEngine.SceneManagement). A load destroys every object
// not kept with DontDestroyOnLoad, makes the new scene the active one and raises sceneLoaded; the
// host builds the scene's objects in its own handler, subscribed before any other.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode
	{
		Single
	}

	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		internal static readonly List<Action<Scene, LoadSceneMode>> handlers = new List<Action<Scene, LoadSceneMode>> ();
		static Scene active;

		/// <summary>
		/// A handler subscribed while the event is raised is called for that load too, as one
		/// subscribed in Awake is in the engine.
		/// </summary>
		public static event Action<Scene, LoadSceneMode> sceneLoaded {
			add { handlers.Add (value); }
			remove { handlers.Remove (value); }
		}

		public static Scene GetActiveScene ()
		{
			return active;
		}

		public static void LoadScene (string sceneName)
		{
			Load (Array.IndexOf (Engine.Scenes, sceneName));
		}

		internal static void Load (int buildIndex)
		{
			foreach (var o in Engine.Objects.ToArray ()) {
				if (!o.kept) {
					Object.Destroy (o);
				}
			}
			active = new Scene { name = Engine.Scenes [buildIndex] };
			for (int i = 0; i < handlers.Count; i++) {
				handlers [i] (active, LoadSceneMode.Single);
			}
		}
	}
}

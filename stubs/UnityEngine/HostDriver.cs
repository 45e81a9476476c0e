// Not an engine API: a host driver for the example host and the tests. It plays the player's part around the engine
// stand-in: scene builders, frames, key presses, GUI clicks, reachability, and a look at what is there.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class HostDriver
	{
		// a builder that creates the scene's objects; their Awake / OnEnable run once it returns, as for a loaded scene
		public static void RegisterScene(string name, Action build) { Engine.Scenes[name] = build; }

		// loads now, as Application.LoadLevel does at a frame's end
		public static void LoadScene(string name) { Engine.LoadLevel(name); }

		// n frames of that length each (unscaled; deltaTime = seconds * timeScale); none after the frame that quits
		public static void Frames(int n, float seconds)
		{
			for (int i = 0; i < n && !Application._quit; i++) Engine.Step(seconds);
		}

		// Input.GetKeyDown(key) is true during the next frame
		public static void PressKey(KeyCode key) { Input.Press(key); }

		// GUI.Button(.., text) returns true in the next frame
		public static void Click(string text) { GUI.Click(text); }

		public static void SetReachability(NetworkReachability r) { Application.internetReachability = r; }

		// texts of GUI.Label and GUI.Button drawn in the last frame
		public static IList<string> Labels { get { return GUI.Labels; } }

		// live root objects in creation order (children via transform)
		public static IEnumerable<GameObject> Roots()
		{
			foreach (GameObject go in Engine.Objects.ToArray())
				if (go.transform.parent == null && !go._prefab && !go._destroyed) yield return go;
		}

		// makes go a prefab: an asset outside the scene (never active, never found, kept across loads) that scripts Instantiate
		public static GameObject Prefab(GameObject go)
		{
			go._prefab = true;
			Engine.Sync(go);
			return go;
		}

		// the PlayerPrefs as they stand, for the host to print
		public static IDictionary<string, object> Prefs { get { return PlayerPrefs.All; } }

		// the colours a material holds, by property name
		public static IDictionary<string, Color> Colors(Material material) { return material.Colors; }

		// whether a script called Application.Quit
		public static bool QuitRequested { get { return Application._quit; } }

		// destroys every object (also DontDestroyOnLoad ones), clears registered scenes, time, keys and the static engine state
		public static void Reset()
		{
			Engine.Reset();
			Time.Reset();
			Input.Reset();
			GUI.Reset();
			Application.loadedLevelName = "";
			Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
			Application._quit = false;
			SceneManagement.SceneManager.Reset();
			Social.Reset();
			PlayerPrefs.Unload();
		}
	}
}

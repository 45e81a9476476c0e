// Stand-in for the Unity engine (not the real engine): Application, NetworkReachability and UnityEngine.SceneManagement.
using System;

namespace UnityEngine
{
	public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		internal static bool _quit;

		public static string loadedLevelName { get; internal set; } = "";
		public static NetworkReachability internetReachability { get; internal set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

		// takes effect at the end of the frame
		public static void LoadLevel(string name)
		{
			// An unknown name is dropped here without a message, whereas Unity logs an error that
			// the level is not in the build settings.
			if (Engine.KnownLevel(name)) Engine.PendingLevel = name;
		}

		public static void Quit()
		{
			_quit = true;
			Console.Out.WriteLine("[Application] Quit");
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single }

	public struct Scene { }

	public static class SceneManager
	{
		public static event Action<Scene, LoadSceneMode> sceneLoaded;
		public static event Action<Scene> sceneUnloaded;

		internal static void Loaded() { if (sceneLoaded != null) sceneLoaded(new Scene(), LoadSceneMode.Single); }
		internal static void Unloaded() { if (sceneUnloaded != null) sceneUnloaded(new Scene()); }
		internal static void Reset() { sceneLoaded = null; sceneUnloaded = null; }
	}
}

// Stand-in for the Unity engine (not the real engine): Application, NetworkReachability and UnityEngine.SceneManagement.
using System;

namespace UnityEngine
{
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		internal static bool _quit;

		public static string loadedLevelName { get; internal set; } = "";
		public static NetworkReachability internetReachability { get; internal set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

		// takes effect at the end of the frame
		public static void LoadLevel(string name)
		{
			if (Engine.KnownLevel(name)) Engine.PendingLevel = name;
		}

		public static void Quit()
		{
			_quit = true;
			Console.Out.WriteLine("[Application] Quit");
			Console.Out.Flush();
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single, Additive }

	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		public static event Action<Scene, LoadSceneMode> sceneLoaded;
		public static event Action<Scene> sceneUnloaded;

		internal static void Loaded(string name) { if (sceneLoaded != null) sceneLoaded(new Scene { name = name }, LoadSceneMode.Single); }
		internal static void Unloaded(string name) { if (sceneUnloaded != null) sceneUnloaded(new Scene { name = name }); }
		internal static void Reset() { sceneLoaded = null; sceneUnloaded = null; }
	}
}

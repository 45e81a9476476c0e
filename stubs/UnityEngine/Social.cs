// Stand-in for the Unity engine (not the real engine): Social and UnityEngine.SocialPlatforms, with the placeholder
// namespaces UnityEngine.SocialPlatforms.GameCenter and UnityEngine.UI that the scripts name in `using`.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	// Forwards to the active platform; the default is a plain local one that refuses sign-in.
	public static class Social
	{
		static ISocialPlatform _active;

		public static ISocialPlatform Active { get { return _active ?? (_active = new Local()); } set { _active = value; } }
		public static ILocalUser localUser { get { return Active.localUser; } }
		public static void ReportScore(long score, string board, Action<bool> callback) { Active.ReportScore(score, board, callback); }
		public static void LoadAchievements(Action<IAchievement[]> callback) { Active.LoadAchievements(callback); }
		public static void ShowAchievementsUI() { Active.ShowAchievementsUI(); }
		public static void ShowLeaderboardUI() { Active.ShowLeaderboardUI(); }

		internal static void Reset() { _active = null; }

		sealed class Local : ISocialPlatform, ILocalUser
		{
			public ILocalUser localUser { get { return this; } }
			public bool authenticated { get { return false; } }
			public void Authenticate(Action<bool> callback) { callback(false); }
			public void ReportScore(long score, string board, Action<bool> callback) { callback(false); }
			public void LoadAchievements(Action<IAchievement[]> callback) { callback(new IAchievement[0]); }
			public void ShowAchievementsUI() { Debug.Log("ShowAchievementsUI: no user signed in"); }
			public void ShowLeaderboardUI() { Debug.Log("ShowLeaderboardUI: no user signed in"); }
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportScore(long score, string board, Action<bool> callback);
		void LoadAchievements(Action<IAchievement[]> callback);
		void ShowAchievementsUI();
		void ShowLeaderboardUI();
	}

	public interface ILocalUser
	{
		void Authenticate(Action<bool> callback);
		bool authenticated { get; }
	}

	public interface IAchievement
	{
		string id { get; set; }
		bool completed { get; }
	}
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
	// placeholder: the iOS platform, unused in the Android build
	internal class GameCenterPlatform { }
}

namespace UnityEngine.UI
{
	// placeholder: the UI system, unused by the scripts beyond their `using`
	internal class Graphic { }
}

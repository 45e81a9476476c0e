// Stand-in for the Google Play Games plugin (not the real SDK): a local Play Games service that signs in,
// keeps incremental achievements and leaderboard scores in memory and prints what it is told.
// The platform lasts while Social keeps it active: once the engine is reset (Social back to its local default)
// a fresh one starts. Host/test-only member: MarkCompleted(id) (the service never completes one by itself).
using System;
using System.Collections.Generic;
using System.Linq;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        class Achievement : IAchievement
        {
            public string id { get; set; }
            public bool completed { get; set; }
            public int steps;
        }

        class LocalUser : ILocalUser
        {
            public bool authenticated { get; set; }

            public void Authenticate(Action<bool> callback)
            {
                authenticated = true;
                Console.WriteLine("[GPG] signed in");
                callback(true);
            }
        }

        static PlayGamesPlatform _instance;
        public static bool DebugLogEnabled;

        bool _activated;
        readonly LocalUser _user = new LocalUser();
        readonly Dictionary<string, Achievement> _achievements = new Dictionary<string, Achievement>();
        readonly Dictionary<string, long> _scores = new Dictionary<string, long>();

        public static PlayGamesPlatform Instance
        {
            get
            {
                if (_instance == null || (_instance._activated && Social.Active != _instance))
                    _instance = new PlayGamesPlatform();
                return _instance;
            }
        }

        // The configuration carries no settings here, so there is nothing to apply.
        public static void InitializeInstance(PlayGamesClientConfiguration config)
        {
        }

        public static void Activate()
        {
            Social.Active = Instance;
            _instance._activated = true;
            Console.WriteLine("[GPG] activated as the social platform");
        }

        public ILocalUser localUser { get { return _user; } }

        public void SignOut()
        {
            _user.authenticated = false;
            Console.WriteLine("[GPG] signed out");
        }

        public void IncrementAchievement(string id, int steps, Action<bool> callback)
        {
            if (!_user.authenticated)
            {
                Console.WriteLine("[GPG] increment " + id + " refused: not signed in");
                callback(false);
                return;
            }
            Achievement a;
            if (!_achievements.TryGetValue(id, out a))
                _achievements[id] = a = new Achievement { id = id };
            a.steps += steps;
            Console.WriteLine("[GPG] increment " + id + " +" + steps + " (total " + a.steps + ")");
            callback(true);
        }

        public void LoadAchievements(Action<IAchievement[]> callback)
        {
            callback(_achievements.Values.ToArray<IAchievement>());
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (!_user.authenticated)
            {
                Console.WriteLine("[GPG] score " + board + " " + score + " refused: not signed in");
                callback(false);
                return;
            }
            long best;
            if (!_scores.TryGetValue(board, out best) || score > best)
                _scores[board] = score;
            Console.WriteLine("[GPG] score " + board + " " + score);
            callback(true);
        }

        public void ShowAchievementsUI()
        {
            Console.WriteLine("[GPG] achievements UI: " + _achievements.Count + " achievement(s)");
            foreach (Achievement a in _achievements.Values)
                Console.WriteLine("[GPG]   " + a.id + " steps " + a.steps + (a.completed ? " completed" : ""));
        }

        public void ShowLeaderboardUI()
        {
            Console.WriteLine("[GPG] leaderboards UI: " + _scores.Count + " board(s)");
            foreach (KeyValuePair<string, long> s in _scores)
                Console.WriteLine("[GPG]   " + s.Key + " best " + s.Value);
        }

        // Host/test-only: marks an achievement completed, as the real service does when its target is reached.
        public void MarkCompleted(string id)
        {
            Achievement a;
            if (!_achievements.TryGetValue(id, out a))
                _achievements[id] = a = new Achievement { id = id };
            a.completed = true;
        }
    }
}

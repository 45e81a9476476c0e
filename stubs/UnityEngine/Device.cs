// Stand-in for the Unity engine (not the real engine): Input, KeyCode, Time, Screen, PlayerPrefs, Debug, SystemInfo, Handheld.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
	public enum KeyCode { Escape = 27, E = 101, F12 = 293, Menu = 319, Mouse0 = 323 }

	public enum FullScreenMovieControlMode { CancelOnInput }

	public static class Input
	{
		static HashSet<KeyCode> _pending = new HashSet<KeyCode>(), _down = new HashSet<KeyCode>();

		// a device lying flat, face up
		public static Vector3 acceleration { get { return new Vector3(0f, 0f, -1f); } }
		// true during the frame after the host pressed the key
		public static bool GetKeyDown(KeyCode key) { return _down.Contains(key); }

		internal static void Press(KeyCode key) { _pending.Add(key); }
		internal static void NextFrame()
		{
			_down = _pending;
			_pending = new HashSet<KeyCode>();
		}
		internal static void Reset()
		{
			_pending.Clear();
			_down.Clear();
		}
	}

	public static class Time
	{
		/// <summary>
		/// Unity has time as a public read-only property; here it is an internal field that scripts
		/// cannot read.
		/// </summary>
		internal static float time;

		public static float deltaTime { get; private set; }
		/// <summary>
		/// In Unity any script can read timeScale; here only the stub can.
		/// </summary>
		public static float timeScale { internal get; set; } = 1f;
		public static float timeSinceLevelLoad { get; internal set; }

		internal static void Advance(float seconds)
		{
			deltaTime = seconds * timeScale;
			time += deltaTime;
			timeSinceLevelLoad += deltaTime;
		}
		internal static void Reset()
		{
			time = deltaTime = timeSinceLevelLoad = 0f;
			timeScale = 1f;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// The size is fixed at 1280 by 720 here, whereas Unity reports the real screen or window.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	// Kept in a file (env PLAYERPREFS_FILE, else PlayerPrefs.prefs in the working folder), read on first use, written on each change.
	public static class PlayerPrefs
	{
		static Dictionary<string, object> _prefs;
		static string _path;

		static Dictionary<string, object> Prefs
		{
			get
			{
				if (_prefs != null) return _prefs;
				_path = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
				if (string.IsNullOrEmpty(_path)) _path = "PlayerPrefs.prefs";
				_prefs = new Dictionary<string, object>();
				if (File.Exists(_path))
					foreach (string line in File.ReadAllLines(_path))
					{
						string[] p = line.Split('\t');
						if (p.Length != 3) continue;
						string value = Unescape(p[2]);
						_prefs[Unescape(p[1])] = p[0] == "i" ? int.Parse(value, CultureInfo.InvariantCulture)
							: p[0] == "f" ? (object)float.Parse(value, CultureInfo.InvariantCulture) : value;
					}
				return _prefs;
			}
		}

		internal static IDictionary<string, object> All { get { return Prefs; } }

		public static int GetInt(string key, int defaultValue = 0) { object v; return Prefs.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static float GetFloat(string key, float defaultValue = 0f) { object v; return Prefs.TryGetValue(key, out v) && v is float ? (float)v : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { object v; return Prefs.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }
		public static bool HasKey(string key) { return Prefs.ContainsKey(key); }
		public static void DeleteKey(string key) { Prefs.Remove(key); Save(); }

		public static void Save()
		{
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, object> p in Prefs)
			{
				string type = p.Value is int ? "i" : p.Value is float ? "f" : "s";
				string value = p.Value is float ? ((float)p.Value).ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(p.Value, CultureInfo.InvariantCulture);
				sb.Append(type).Append('\t').Append(Escape(p.Key)).Append('\t').Append(Escape(value)).Append('\n');
			}
			string dir = Path.GetDirectoryName(Path.GetFullPath(_path));
			Directory.CreateDirectory(dir);
			File.WriteAllText(_path, sb.ToString());
		}

		static void Set(string key, object value)
		{
			Prefs[key] = value;
			Save();
		}

		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
		static string Unescape(string s)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
				char c = s[++i];
				sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
			}
			return sb.ToString();
		}

		// forget what was read (the file stays); the next use reads the file named then
		internal static void Unload() { _prefs = null; }
	}

	public static class Debug
	{
		/// <summary>
		/// This is always true here; in Unity it is true only in the editor and in development
		/// builds.
		/// </summary>
		public static bool isDebugBuild { get { return true; } }
		public static void Log(object message) { Write("[Log] ", message); }
		public static void LogWarning(object message) { Write("[Warning] ", message); }
		public static void LogError(object message) { Write("[Error] ", message); }
		// pauses the editor; a player has none, so it only says so
		public static void Break() { Write("[Log] ", "Debug.Break"); }

		static void Write(string level, object message)
		{
			Console.Out.WriteLine(level + (message == null ? "Null" : message.ToString()));
		}
	}

	public static class SystemInfo
	{
		static string _id;

		// stable per machine: a hash of its machine id (or name)
		public static string deviceUniqueIdentifier
		{
			get
			{
				if (_id != null) return _id;
				string seed = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
				_id = Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(seed))).ToLowerInvariant();
				return _id;
			}
		}
	}

	public static class Handheld
	{
		/// <summary>
		/// The stub plays nothing: it prints the path and returns true at once, where Unity plays
		/// the movie on a handheld device.
		/// </summary>
		public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode)
		{
			Console.Out.WriteLine("[Handheld] playing movie " + path + " (" + controlMode + ")");
			return true;
		}
	}
}

// Stand-in for the Unity engine (not the real engine): GUI, GUIStyle, GUISkin, Texture, Material, Renderer, Camera, AudioSource, AudioClip, BoxCollider.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	// Immediate-mode GUI: nothing is drawn; the texts of a frame's labels and buttons are kept for the host.
	public static class GUI
	{
		static HashSet<string> _pendingClicks = new HashSet<string>(), _clicks = new HashSet<string>();
		static List<string> _labels = new List<string>(), _drawing;

		public static Color color { get; set; } = Color.white;
		public static Matrix4x4 matrix { get; set; } = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, Vector3.one);

		public static void Label(Rect position, string text) { Draw(text); }
		public static void Label(Rect position, string text, GUIStyle style) { Draw(text); }
		// true in the frame after the host clicked a button with that text
		public static bool Button(Rect position, string text)
		{
			Draw(text);
			return _clicks.Contains(text);
		}
		public static void DrawTexture(Rect position, Texture image) { }
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect) { return scrollPosition; }
		public static void EndScrollView() { }

		static void Draw(string text) { if (_drawing != null) _drawing.Add(text); }

		internal static void Click(string text) { _pendingClicks.Add(text); }
		internal static IList<string> Labels { get { return _labels.AsReadOnly(); } }
		internal static void NextFrame()
		{
			_clicks = _pendingClicks;
			_pendingClicks = new HashSet<string>();
		}
		internal static void Begin()
		{
			_drawing = new List<string>();
			color = Color.white;
			matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, Vector3.one);
		}
		internal static void End()
		{
			_labels = _drawing;
			_drawing = null;
		}
		internal static void Reset()
		{
			_pendingClicks.Clear();
			_clicks.Clear();
			_labels = new List<string>();
			_drawing = null;
		}
	}

	public class GUIStyle { }

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle();
	}

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class Material : Object
	{
		readonly Dictionary<string, Color> _colors = new Dictionary<string, Color>();

		public Material() { }
		internal Material(Material source)
		{
			name = source.name;
			foreach (KeyValuePair<string, Color> p in source._colors) _colors[p.Key] = p.Value;
		}

		public Color GetColor(string propertyName)
		{
			Color c;
			return _colors.TryGetValue(propertyName, out c) ? c : default(Color);
		}
		public void SetColor(string propertyName, Color color) { _colors[propertyName] = color; }
		internal IDictionary<string, Color> Colors { get { return _colors; } }
	}

	public class Renderer : Component
	{
		Material _material;
		[NonSerialized] bool _own;

		public Material sharedMaterial { get { return _material; } set { _material = value; _own = false; } }
		// the renderer's own copy, made on first use
		public Material material
		{
			get
			{
				if (!_own)
				{
					_material = _material == null ? new Material() : new Material(_material) { name = _material.name + " (Instance)" };
					_own = true;
				}
				return _material;
			}
		}
	}

	public class Camera : Behaviour
	{
		// the first enabled camera on an active object
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.Objects)
				{
					Camera c = go.GetComponent<Camera>();
					if (c != null && c.enabled && go.activeInHierarchy) return c;
				}
				return null;
			}
		}
	}

	public class BoxCollider : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class AudioClip : Object
	{
		public float length { get; private set; }

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, length = (float)lengthSamples / frequency };
		}
	}

	// Plays nothing audible: a clip counts as playing for its length in game time (or for ever when looping).
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float pitch = 1f;
		public bool loop;
		float _volume = 1f;
		[NonSerialized] bool _playing;
		[NonSerialized] float _start;

		public float volume { get { return _volume; } set { _volume = Mathf.Clamp(value, 0f, 1f); } }
		public bool isPlaying
		{
			get { return _playing && clip != null && enabled && gameObject.activeInHierarchy && (loop || Time.time - _start < clip.length); }
		}
		[NonSerialized] float _pausedAt = -1f;

		public void Play()
		{
			_playing = true;
			_start = Time.time;
			_pausedAt = -1f;
		}
		// keeps the position for UnPause
		public void Pause()
		{
			if (!_playing) return;
			_playing = false;
			_pausedAt = Time.time - _start;
		}
		public void UnPause()
		{
			if (_pausedAt < 0f) return;
			_playing = true;
			_start = Time.time - _pausedAt;
			_pausedAt = -1f;
		}
	}
}

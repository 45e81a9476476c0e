// Stand-in for the Unity engine (not the real engine): MonoBehaviour, its life cycle and coroutines, and the frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool _awakeCalled, _awakeDone, _running, _started;

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		// a named method that returns no IEnumerator simply runs
		public Coroutine StartCoroutine(string methodName, object value)
		{
			IEnumerator e = Engine.Invoke(this, Engine.MessageMethod(GetType(), methodName, value), value) as IEnumerator;
			return e == null ? null : StartCoroutine(e);
		}
	}

	// The scripts yield null (the next frame) or a WaitForSeconds.
	public sealed class Coroutine
	{
		internal MonoBehaviour _owner;
		internal IEnumerator _routine;
		internal int _frame;
		internal float _until;
		internal bool _done;
	}

	public sealed class WaitForSeconds
	{
		internal float _seconds;
		public WaitForSeconds(float seconds) { _seconds = seconds; }
	}

	// The engine's own state and loop.
	internal static class Engine
	{
		internal static readonly List<GameObject> Objects = new List<GameObject>();
		internal static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
		static readonly List<MonoBehaviour> _behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> _coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, float>> _pendingDestroys = new List<KeyValuePair<Object, float>>();
		static readonly HashSet<Object> _dying = new HashSet<Object>();
		static readonly Dictionary<(Type, string), List<MethodInfo>> _methods = new Dictionary<(Type, string), List<MethodInfo>>();
		internal static bool Loading;
		internal static string PendingLevel;
		internal static int Frame;

		// ---- messages ----
		static List<MethodInfo> Methods(Type type, string name)
		{
			List<MethodInfo> list;
			if (_methods.TryGetValue((type, name), out list)) return list;
			list = new List<MethodInfo>();
			for (Type t = type; t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name) list.Add(m);
			_methods[(type, name)] = list;
			return list;
		}

		internal static MethodInfo MessageMethod(Type type, string name, object value)
		{
			List<MethodInfo> list = Methods(type, name);
			foreach (MethodInfo m in list)
			{
				ParameterInfo[] p = m.GetParameters();
				if (p.Length == 1 && (value == null ? !p[0].ParameterType.IsValueType : p[0].ParameterType.IsInstanceOfType(value))) return m;
			}
			foreach (MethodInfo m in list) if (m.GetParameters().Length == 0) return m;
			return null;
		}

		internal static object Invoke(object target, MethodInfo m, object value)
		{
			try
			{
				return m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
			}
			catch (Exception e)
			{
				LogException(e);
				return null;
			}
		}

		// as the engine does: logged as an error, and the frame goes on (the stack up to the engine's own call)
		internal static void LogException(Exception e)
		{
			string stack = e.StackTrace ?? "";
			int cut = stack.IndexOf("   at System.Reflection.");
			Debug.LogError(e.GetType().Name + ": " + e.Message + "\n" + (cut < 0 ? stack : stack.Substring(0, cut)).TrimEnd());
		}

		static void Call(MonoBehaviour mb, string name)
		{
			foreach (MethodInfo m in Methods(mb.GetType(), name))
				if (m.GetParameters().Length == 0)
				{
					Invoke(mb, m, null);
					return;
				}
		}

		internal static void Message(IEnumerable<GameObject> gos, string name, object value, SendMessageOptions options)
		{
			bool found = false;
			foreach (GameObject go in gos)
				foreach (Component c in go._components.ToArray())
				{
					MethodInfo m = c is MonoBehaviour && !c._destroyed ? MessageMethod(c.GetType(), name, value) : null;
					if (m == null) continue;
					found = true;
					Invoke(c, m, value);
				}
			if (!found && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + name + " has no receiver!");
		}

		// ---- life cycle ----
		internal static Component AddRaw(GameObject go, Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c._go = go;
			go._components.Add(c);
			if (c is MonoBehaviour) _behaviours.Add((MonoBehaviour)c);
			return c;
		}

		internal static void Wake(MonoBehaviour mb)
		{
			mb._awakeCalled = true;
			Call(mb, "Awake");
			mb._awakeDone = true;
			Refresh(mb);
		}

		// OnEnable / OnDisable as the behaviour becomes enabled-and-active or stops being so
		internal static void Refresh(MonoBehaviour mb)
		{
			if (!mb._awakeDone) return;
			bool run = mb.enabled && !mb._destroyed && mb.gameObject.activeInHierarchy;
			if (run == mb._running) return;
			mb._running = run;
			Call(mb, run ? "OnEnable" : "OnDisable");
		}

		internal static List<GameObject> Tree(GameObject go)
		{
			List<GameObject> list = new List<GameObject> { go };
			for (int i = 0; i < list.Count; i++)
				foreach (Transform t in list[i].transform._children) list.Add(t.gameObject);
			return list;
		}

		// brings the behaviours of go and its children in line with their activity
		internal static void Sync(GameObject go)
		{
			if (Loading) return;
			foreach (GameObject g in Tree(go))
			{
				bool active = g.activeInHierarchy;
				foreach (Component c in g._components.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb == null || mb._destroyed) continue;
					if (active && !mb._awakeCalled) Wake(mb);
					else Refresh(mb);
					if (!active) StopCoroutines(mb);
				}
			}
		}

		// ---- destroy ----
		internal static void Destroy(Object obj, float delay)
		{
			_pendingDestroys.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
		}

		static void FlushDestroys()
		{
			List<KeyValuePair<Object, float>> due = _pendingDestroys.FindAll(p => p.Value <= Time.time);
			_pendingDestroys.RemoveAll(p => p.Value <= Time.time);
			foreach (KeyValuePair<Object, float> p in due) DestroyNow(p.Key);
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj == null || !_dying.Add(obj)) return;
			try
			{
				GameObject go = obj as GameObject;
				if (go != null)
				{
					List<GameObject> tree = Tree(go);
					List<MonoBehaviour> mbs = new List<MonoBehaviour>();
					foreach (GameObject g in tree)
						foreach (Component c in g._components) if (c is MonoBehaviour) mbs.Add((MonoBehaviour)c);
					foreach (MonoBehaviour mb in mbs) Ending(mb, "OnDisable");
					foreach (MonoBehaviour mb in mbs) Ending(mb, "OnDestroy");
					if (go.transform.parent != null) go.transform.parent._children.Remove(go.transform);
					foreach (GameObject g in tree)
					{
						foreach (Component c in g._components) Gone(c);
						g._destroyed = true;
						Objects.Remove(g);
					}
				}
				else
				{
					// A Transform is removed here like any other component, while Unity refuses to
					// destroy a Transform and logs an error instead.
					Component c = (Component)obj;
					if (c is MonoBehaviour)
					{
						Ending((MonoBehaviour)c, "OnDisable");
						Ending((MonoBehaviour)c, "OnDestroy");
					}
					c.gameObject._components.Remove(c);
					Gone(c);
				}
			}
			finally { _dying.Remove(obj); }
		}

		static void Ending(MonoBehaviour mb, string message)
		{
			if (message == "OnDisable" ? !mb._running : !mb._awakeCalled) return;
			mb._running = false;
			Call(mb, message);
		}

		static void Gone(Component c)
		{
			c._destroyed = true;
			MonoBehaviour mb = c as MonoBehaviour;
			if ((object)mb == null) return; // not mb == null: that is true once it is destroyed
			StopCoroutines(mb);
			_behaviours.Remove(mb);
		}

		// ---- Instantiate: the object with its children and their components' serialised fields ----
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			// Only a GameObject can be cloned here: a component given as the original fails this
			// cast, whereas Unity clones the component's GameObject and returns the clone's
			// matching component.
			GameObject go = Copy((GameObject)original, null);
			go.name += "(Clone)";
			if (position != null) go.transform.position = position.Value;
			if (rotation != null) go.transform._rotation = rotation.Value;
			Sync(go);
			return go;
		}

		static GameObject Copy(GameObject src, Transform parent)
		{
			GameObject go = new GameObject(src.name);
			go._activeSelf = src._activeSelf;
			go.transform._parent = parent;
			if (parent != null) parent._children.Add(go.transform);
			go.transform._localPosition = src.transform._localPosition;
			go.transform._localScale = src.transform._localScale;
			go.transform._rotation = src.transform._rotation;
			foreach (Component c in src._components)
				if (!(c is Transform)) CopyFields(c, AddRaw(go, c.GetType()));
			foreach (Transform child in src.transform._children) Copy(child.gameObject, go.transform);
			return go;
		}

		// the fields the engine serialises: public or [SerializeField], not [NonSerialized] (the engine's own types: all of theirs)
		static void CopyFields(Component src, Component dst)
		{
			// Fields are copied value for value, so an object reference into the original's
			// hierarchy still points at the original and a list or array is shared, whereas
			// Unity's Instantiate remaps references inside the copied hierarchy to the clone and
			// copies serialised collections.
			for (Type t = src.GetType(); t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsDefined(typeof(NonSerializedAttribute), false) && (f.IsPublic || t.Assembly == typeof(Object).Assembly || f.IsDefined(typeof(SerializeField), false)))
						f.SetValue(dst, f.GetValue(src));
		}

		// ---- coroutines ----
		internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine)
		{
			if (!mb.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine { _owner = mb, _routine = routine };
			_coroutines.Add(co);
			Advance(co);
			return co;
		}

		// runs the coroutine to its next yield
		static void Advance(Coroutine co)
		{
			bool more;
			try { more = co._routine.MoveNext(); }
			catch (Exception e)
			{
				LogException(e);
				more = false;
			}
			if (!more)
			{
				Finish(co);
				return;
			}
			// Any yield other than WaitForSeconds, a nested Coroutine included, resumes after one
			// frame here, whereas Unity waits for that nested coroutine to finish.
			WaitForSeconds wait = co._routine.Current as WaitForSeconds;
			co._frame = Frame;
			co._until = Time.time + (wait == null ? 0f : wait._seconds);
		}

		static void Finish(Coroutine co)
		{
			co._done = true;
			_coroutines.Remove(co);
		}

		static void StopCoroutines(MonoBehaviour mb)
		{
			foreach (Coroutine co in _coroutines.ToArray()) if (co._owner == mb) Finish(co);
		}

		// ---- the frame ----
		internal static void Step(float seconds)
		{
			Frame++;
			Time.Advance(seconds);
			WWW.Settle(seconds);
			Input.NextFrame();
			GUI.NextFrame();
			foreach (MonoBehaviour mb in _behaviours.ToArray())
				if (mb._running && !mb._started)
				{
					mb._started = true;
					Call(mb, "Start");
				}
			Each("Update");
			foreach (Coroutine co in _coroutines.ToArray())
			{
				// one that an earlier one in this loop stopped stays stopped; the others resume a frame after their yield, once its time is up
				if (!co._done && Frame > co._frame && Time.time >= co._until) Advance(co);
			}
			Each("LateUpdate");
			GUI.Begin();
			// OnGUI is called once per frame here, while Unity calls it once for every GUI event,
			// so at least once for layout and once for repaint.
			Each("OnGUI");
			GUI.End();
			FlushDestroys();
			if (PendingLevel != null)
			{
				string level = PendingLevel;
				PendingLevel = null;
				LoadLevel(level);
			}
		}

		static void Each(string message)
		{
			foreach (MonoBehaviour mb in _behaviours.ToArray())
				if (mb._running && mb._started) Call(mb, message);
		}

		// ---- scenes ----
		internal static bool KnownLevel(string name)
		{
			if (Scenes.ContainsKey(name)) return true;
			Debug.LogError("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
			return false;
		}

		internal static void LoadLevel(string name)
		{
			if (!KnownLevel(name)) return;
			foreach (GameObject go in Objects.ToArray())
				if (go.transform.parent == null && !go._keep && !go._prefab) DestroyNow(go);
			if (Application.loadedLevelName != "") SceneManagement.SceneManager.Unloaded();
			Application.loadedLevelName = name;
			Time.timeSinceLevelLoad = 0f;
			Loading = true;
			try { Scenes[name](); }
			finally { Loading = false; }
			foreach (GameObject go in Objects.ToArray())
				if (go.transform.parent == null) Sync(go);
			FlushDestroys();
			SceneManagement.SceneManager.Loaded();
		}

		internal static void Reset()
		{
			foreach (GameObject go in Objects.ToArray())
				if (go.transform.parent == null) DestroyNow(go);
			Objects.Clear();
			_behaviours.Clear();
			_coroutines.Clear();
			_pendingDestroys.Clear();
			Scenes.Clear();
			PendingLevel = null;
			Frame = 0;
		}
	}
}

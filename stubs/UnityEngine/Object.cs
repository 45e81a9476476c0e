// Stand-in for the Unity engine (not the real engine): Object, GameObject, Component, Behaviour, Transform and the attributes.
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	[Flags]
	public enum HideFlags { HideInHierarchy = 1, HideInInspector = 2 }

	public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

	public class UnityException : Exception
	{
		public UnityException(string message) : base(message) { }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		internal readonly Type _type;
		public RequireComponent(Type requiredComponent) { _type = requiredComponent; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }

	public class Object
	{
		string _name = "";
		internal bool _destroyed;
		public HideFlags hideFlags;

		public virtual string name { get { return _name; } internal set { _name = value; } }

		public static bool operator ==(Object a, Object b)
		{
			bool an = (object)a == null || a._destroyed, bn = (object)b == null || b._destroyed;
			return an || bn ? an && bn : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }
		public override bool Equals(object o) { return ReferenceEquals(this, o) || (o == null && _destroyed); }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static Object Instantiate(Object original) { return Engine.Clone(original, null, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Engine.Clone(original, position, rotation); }
		public static void Destroy(Object obj) { Engine.Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t) { Engine.Destroy(obj, t); }
		public static void DestroyImmediate(Object obj) { Engine.DestroyNow(obj); }
		public static void DontDestroyOnLoad(Object target)
		{
			// the callers pass root objects, as the engine requires
			(target as GameObject ?? ((Component)target).gameObject)._keep = true;
		}
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in Engine.Objects)
				if (go.activeInHierarchy)
					foreach (Component c in go._components)
						if (type.IsInstanceOfType(c)) found.Add(c);
			return found.ToArray();
		}
		public static Object FindObjectOfType(Type type)
		{
			Object[] found = FindObjectsOfType(type);
			return found.Length == 0 ? null : found[0];
		}
		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> _components = new List<Component>();
		internal bool _activeSelf = true, _keep, _prefab;
		readonly Transform _transform;

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			_transform = new Transform();
			_transform._go = this;
			_components.Add(_transform);
			Engine.Objects.Add(this);
			foreach (Type t in components) AddComponent(t);
		}

		public Transform transform { get { return _transform; } }
		public bool activeSelf { get { return _activeSelf; } }
		public bool activeInHierarchy
		{
			get
			{
				Transform p = _transform.parent;
				return _activeSelf && !_destroyed && (p == null ? !_prefab : p.gameObject.activeInHierarchy);
			}
		}
		[Obsolete("use SetActive / activeInHierarchy")]
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

		public void SetActive(bool value)
		{
			if (_activeSelf == value) return;
			_activeSelf = value;
			Engine.Sync(this);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		internal Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r._type) == null) AddComponent(r._type);
			Component c = Engine.AddRaw(this, type);
			if (activeInHierarchy && !Engine.Loading && c is MonoBehaviour) Engine.Wake((MonoBehaviour)c);
			return c;
		}

		internal Component GetComponent(Type type)
		{
			foreach (Component c in _components)
				if (type.IsInstanceOfType(c) && !c._destroyed) return c;
			return null;
		}
		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public T[] GetComponents<T>() { return _components.OfType<T>().ToArray(); }
		public T[] GetComponentsInChildren<T>()
		{
			List<T> list = new List<T>();
			foreach (GameObject go in Engine.Tree(this))
				if (go.activeInHierarchy)
					foreach (Component c in go._components)
						if (c is T) list.Add((T)(object)c);
			return list.ToArray();
		}

		public void SendMessage(string methodName, object value = null)
		{
			Engine.Message(new[] { this }, methodName, value, SendMessageOptions.RequireReceiver);
		}
	}

	public class Component : Object
	{
		internal GameObject _go;

		public GameObject gameObject { get { return _go; } }
		public Transform transform { get { return _go.transform; } }
		public override string name { get { return _go.name; } }

		public T GetComponent<T>() { return _go.GetComponent<T>(); }
		// to its object and that object's active children
		public void BroadcastMessage(string methodName, SendMessageOptions options)
		{
			List<GameObject> active = new List<GameObject>();
			foreach (GameObject go in Engine.Tree(_go)) if (go.activeInHierarchy) active.Add(go);
			Engine.Message(active, methodName, null, options);
		}
	}

	public class Behaviour : Component
	{
		bool _enabled = true;

		public bool enabled
		{
			get { return _enabled; }
			set
			{
				_enabled = value;
				if (this is MonoBehaviour) Engine.Refresh((MonoBehaviour)this);
			}
		}
	}

	// Position and scale are kept local to the parent; rotation is kept as given.
	public class Transform : Component, IEnumerable
	{
		internal Transform _parent;
		internal readonly List<Transform> _children = new List<Transform>();
		internal Vector3 _localPosition, _localScale = Vector3.one;
		internal Quaternion _rotation = Quaternion.identity;

		internal Vector3 lossyScale { get { return _parent == null ? _localScale : Vector3.Scale(_parent.lossyScale, _localScale); } }

		public Vector3 position
		{
			// The world position here takes only the parents' positions and scales and ignores
			// their rotations, while Unity also rotates the local position by the parent's
			// rotation.
			get { return _parent == null ? _localPosition : _parent.position + Vector3.Scale(_parent.lossyScale, _localPosition); }
			set
			{
				if (_parent == null) { _localPosition = value; return; }
				Vector3 s = _parent.lossyScale, d = value - _parent.position;
				_localPosition = new Vector3(s.x == 0f ? 0f : d.x / s.x, s.y == 0f ? 0f : d.y / s.y, s.z == 0f ? 0f : d.z / s.z);
			}
		}
		public Vector3 localScale { get { return _localScale; } set { _localScale = value; } }
		public Quaternion rotation { get { return _rotation; } }

		// setting the parent keeps the world position, as in the engine
		public Transform parent
		{
			get { return _parent; }
			set
			{
				Vector3 p = position;
				if (_parent != null) _parent._children.Remove(this);
				_parent = value;
				if (value != null) value._children.Add(this);
				position = p;
				Engine.Sync(gameObject);
			}
		}

		public int childCount { get { return _children.Count; } }
		public Transform GetChild(int index) { return _children[index]; }
		public Transform FindChild(string name)
		{
			foreach (Transform t in _children) if (t.name == name) return t;
			return null;
		}
		public IEnumerator GetEnumerator() { return _children.ToArray().GetEnumerator(); }
	}
}

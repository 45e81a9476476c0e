using UnityEngine;

/// <summary>
/// One component of type T per scene: Instance() gives the one in the scene, or a new object with T
/// when the scene holds none.
/// </summary>
public class MonobehaviourSingleton<T> : MonoBehaviour where T : MonoBehaviour
{
	private static T _instance;

	public static T Instance()
	{
		// A destroyed instance compares equal to null, so a new scene looks its own one up again.
		if (_instance == null)
		{
			_instance = (T)Object.FindObjectOfType(typeof(T));
		}
		if (_instance == null)
		{
			_instance = new GameObject(typeof(T).Name).AddComponent<T>();
		}
		return _instance;
	}

	public virtual void Awake()
	{
		_instance = this as T;
	}
}

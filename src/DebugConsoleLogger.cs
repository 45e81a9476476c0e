/*
 * Forwards log messages to Unity's console when debug mode is on. It joins LoggerManager's list of
 * loggers while enabled and leaves it when disabled.
 */
using UnityEngine;

public class DebugConsoleLogger : MonoBehaviour, ILogger {

	public bool _dontDestroyOnLoad = false;

	public DebugConsoleLogger() : base() {
	}

	public void Awake() {
		// Switching the component off here when debug is off keeps it out of LoggerManager, since
		// registration happens in OnEnable.
		if (!GardaDexDebugSettings._isDebug) {
			enabled = false;
		}

		if (_dontDestroyOnLoad) {
			DontDestroyOnLoad(gameObject);
		}
	}

	public void OnEnable() {
		LoggerManager.RegisterLogger(this);
	}

	public void OnDisable() {
		LoggerManager.UnregisterLogger(this);
	}

	public void Info(string msg) {
		Debug.Log(msg);
	}

	public void Warning(string msg) {
		Debug.LogWarning(msg);
	}

	public void Error(string msg) {
		Debug.LogError(msg);
	}

	/// <summary>
	/// The values fill the {0}, {1} placeholders of msg through string.Format.
	/// </summary>
	public void Info(string msg, params string[] values) {
		Debug.Log(string.Format(msg, values));
	}

	public void Warning(string msg, params string[] values) {
		Debug.LogWarning(string.Format(msg, values));
	}

	public void Error(string msg, params string[] values) {
		Debug.LogError(string.Format(msg, values));
	}
}

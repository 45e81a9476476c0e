/*
 * Keeps recent log messages in memory, prefixed I, W or E by level, and draws them in an on-screen
 * scroll view that Menu or F12 toggles. Like the console logger, it registers with LoggerManager
 * while enabled. It always draws a "DevBuild" label while enabled.
 */
using System.Collections.Generic;
using UnityEngine;

public class IngameConsoleLogger : MonoBehaviour, ILogger {

	private bool _showLogger = false;
	public bool _dontDestroyOnLoad = false;
	private Rect _scrollViewArea;
	private Rect _scrollableArea;
	private List<string> _msgs = new List<string>();

	public int _maxMsgs = 10;
	private Vector2 _scrollViewVector = new Vector2(0, 0);

	public GUIStyle _logMsgStyle;

	public IngameConsoleLogger() : base() {
	}

	public void Awake() {
		if (!GardaDexDebugSettings._isDebug) {
			enabled = false;
		}

		if (_dontDestroyOnLoad) {
			DontDestroyOnLoad(gameObject);
		}

		// The scrollable content is twice the screen height, so rows past one screen can be
		// scrolled to. Both areas use the screen size as it was at Awake.
		_scrollViewArea = new Rect(0, 0, Screen.width, Screen.height);
		_scrollableArea = new Rect(0, 0, Screen.width, Screen.height * 2f);
	}

	public void OnEnable() {
		LoggerManager.RegisterLogger(this);
	}

	public void OnDisable() {
		LoggerManager.UnregisterLogger(this);
	}

	public void Update() {
		if (Input.GetKeyDown(KeyCode.Menu) || Input.GetKeyDown(KeyCode.F12)) {
			_showLogger = !_showLogger;
		}
	}

	/// <summary>
	/// Removes the oldest entries from the front so at most _maxMsgs remain. For example, with 10
	/// allowed and 12 held, the first 2 are removed.
	/// </summary>
	private void CapMsgs() {
		if (_msgs.Count > _maxMsgs) {
			_msgs.RemoveRange(0, _msgs.Count - _maxMsgs);
		}
	}

	public void Info(string msg) {
		_msgs.Add (string.Format("{0}: {1}", "I", msg));
		CapMsgs();
	}

	public void Warning(string msg) {
		_msgs.Add (string.Format("{0}: {1}", "W", msg));
		CapMsgs();
	}

	public void Error(string msg) {
		_msgs.Add (string.Format("{0}: {1}", "E", msg));
		CapMsgs();
	}

	public void Info(string msg, params string[] values) {
		_msgs.Add (string.Format("{0}: {1}", "I", string.Format(msg, values)));
		CapMsgs();
	}

	public void Warning(string msg, params string[] values) {
		_msgs.Add (string.Format("{0}: {1}", "W", string.Format(msg, values)));
		CapMsgs();
	}
	
	public void Error(string msg, params string[] values) {
		_msgs.Add (string.Format("{0}: {1}", "E", string.Format(msg, values)));
		CapMsgs();
	}

	public void OnGUI() {
		// Add Build Label
		GUI.Label(new Rect(0, 0, 100, 20), "DevBuild", _logMsgStyle);

		if (!_showLogger) {
			return;
		}

		_scrollViewVector = GUI.BeginScrollView(_scrollViewArea, _scrollViewVector, _scrollableArea);

		float _msgHeight = 20.0f;

		for (int i = 0; i < _msgs.Count; i++) {
			// Each row starts 20 pixels below the one before it but is 40 pixels tall, so a long
			// message can spill into the next row.
			GUI.Label(new Rect(0, _msgHeight * i, Screen.width, _msgHeight * 2), _msgs[i], _logMsgStyle);
		}

		GUI.EndScrollView();
  	}
}

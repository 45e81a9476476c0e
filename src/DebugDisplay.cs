/*
 * Forwards messages to the Unity console, filtered by sub-type, and can also draw short text lines
 * on screen through a single shared instance. Every logging overload funnels into Log(subType,
 * msg, type), which checks _enableSubType before picking the console method. On-screen text uses
 * two buffers: OnScreenMsg fills _onScreenMsg during the frame, and LateUpdate copies it into
 * _onScreenMsgToRender and resets the write count. OnGUI then draws the copied lines, so lines
 * written after LateUpdate appear in the next frame.
 */
using System.Collections.Generic;
using UnityEngine;

public class DebugDisplay : MonoBehaviour
{
    /// <summary>
    /// Set by the constructor and again by Awake, so the most recently created instance wins;
    /// cleared on quit.
    /// </summary>
    private static DebugDisplay _instance = null;

    // set to true when debug output should be displayed
    public bool _useOnScreen = false;

    /// <summary>
    /// Number of lines written to _onScreenMsg this frame, which is also the next free slot.
    /// </summary>
    private int _currentOnScreenMsg;

    /// <summary>
    /// Fixed capacity of 30 lines per frame.
    /// </summary>
    private string[] _onScreenMsg = new string[30];

    /// <summary>
    /// Number of valid lines in _onScreenMsgToRender that OnGUI draws.
    /// </summary>
    private int _currentOnScreenMsgToRender;

    private string[] _onScreenMsgToRender = new string[30];

    public float _leftTopPosX = 10;

    public float _leftTopPosY = 10;

    public float _lineHeight = 20;

    public bool[] _breakOnTyp = new bool[4];

    public bool[] _enableType = new bool[4];

    /// <summary>
    /// Sub-types missing from this dictionary are treated as enabled.
    /// </summary>
    private Dictionary<string, bool> _enableSubType = new Dictionary<string, bool>();

    public DebugDisplay()
    {
        _instance = this;
        // Defaults are that no type breaks and every type is enabled.
        for (int i = 0; i < 4; i++)
        {
            _breakOnTyp[i] = false;
            _enableType[i] = true;
        }
    }

    /// <summary>
    /// Writes a console note when no instance exists, and returns null in that case.
    /// </summary>
    public static DebugDisplay Instance()
    {
        if (_instance == null)
        {
            Debug.Log("Could not locate a DebugDisplay object");
        }
        return _instance;
    }

    private void Awake()
    {
        _instance = this;
    }

    private void OnApplicationQuit()
    {
        _instance = null;
    }

    /// <summary>
    /// Logs a log message without a specific sub-category name.
    /// </summary>
    /// <param name="msg">The message that should be logged.</param>
    /// <returns>-</returns>
    public void Log(string msg)
    {
        Log(string.Empty, msg);
    }

    /// <summary>
    /// Logs a log message.
    /// </summary>
    /// <param name="subtype">a descriptive name for the message type. In the inspector of the DebugDisplay
    /// object, one can turn on and off different log message types by using <code>subtype</code>
    /// </param>
    /// <param name="msg">The message that should be logged.</param>
    /// <returns>-</returns>
    public void Log(string subtype, string msg)
    {
        Log(subtype, msg, DebugType.LOG);
    }

    /// <summary>
    /// Logs a warning message without a specific sub-category name.
    /// </summary>
    /// <param name="msg">The message that should be logged.</param>
    /// <returns>-</returns>
    public void LogWarning(string msg)
    {
        Log(string.Empty, msg, DebugType.WARNING);
    }

    /// <summary>
    /// Logs a warning message.
    /// </summary>
    /// <param name="subtype">a descriptive name for the message type. In the inspector of the DebugDisplay
    /// object, one can turn on and off different log message types by using <code>subtype</code>
    /// </param>
    /// <param name="msg">The message that should be logged.</param>
    /// <returns>-</returns>
    public void LogWarning(string subtype, string msg)
    {
        Log(subtype, msg, DebugType.WARNING);
    }

    /// <summary>
    /// Logs an error message
    /// </summary>
    /// <param name="msg">The message that should be logged.</param>
    /// <returns>-</returns>
    public void LogError(string msg)
    {
        Log(string.Empty, msg, DebugType.ERROR);
    }

    /// <summary>
    /// Logs an error message
    /// </summary>
    /// <param name="subtype">a descriptive name for the message type. In the inspector of the DebugDisplay
    /// object, one can turn on and off different log message types by using <code>subtype</code>
    /// </param>
    /// <param name="msg">The message that should be logged.</param>
    /// <returns>-</returns>
    public void LogError(string subtype, string msg)
    {
        Log(subtype, msg, DebugType.ERROR);
    }

    /// <summary>
    /// Logs a fatal error message.
    /// </summary>
    /// <param name="msg">The message that should be logged.</param>
    /// <returns>-</returns>
    public void LogFatalError(string msg)
    {
        Log(string.Empty, msg, DebugType.FATAL_ERROR);
    }

    /// <summary>
    /// Logs a fatal error message.
    /// </summary>
    /// <param name="subtype">a descriptive name for the message type. In the inspector of the DebugDisplay
    /// object, one can turn on and off different log message types by using <code>subtype</code>
    /// </param>
    /// <param name="msg">The message that should be logged.</param>
    /// <returns>-</returns>
    public void LogFatalError(string subtype, string msg)
    {
        Log(subtype, msg, DebugType.FATAL_ERROR);
    }

    /// <summary>
    /// Tests whether a condition is true. If the condition is false, a break point will be triggered.
    /// </summary>
    /// <returns>-</returns>
    public void Assert(bool condition)
    {
        // Outside development builds asserts do nothing; in them a failed condition pauses the
        // editor through Debug.Break.
        if (!Debug.isDebugBuild)
        {
            return;
        }

        if (!condition)
        {
            Debug.Break();
        }
    }

    /// <summary>
    /// Logs a message
    /// </summary>
    /// <param name="subType">a descriptive name for the message type. In the inspector of the DebugDisplay
    /// object, one can turn on and off different log message types by using <code>subType</code>
    /// </param>
    /// <param name="msg">The message that should be logged.</param>
    /// <param name="type">What type of message are we logging</param>
    /// <returns>-</returns>
    public void Log(string subType, string msg, DebugType type)
    {
        bool _enable = true;

        // Unknown sub-types stay enabled; only an entry set to false mutes a message.
        if (_enableSubType.ContainsKey(subType))
        {
            _enable = _enableSubType[subType];
        }

        if (!_enable)
        {
            return;
        }

        // ERROR has no case of its own and reaches the default, so both ERROR and FATAL_ERROR go
        // to Debug.LogError.
        switch (type)
        {
            case DebugType.LOG: Debug.Log(msg); break;
            case DebugType.WARNING: Debug.LogWarning(msg); break;
            case DebugType.FATAL_ERROR: Debug.LogError(msg); break;
            default: Debug.LogError(msg); break;
        }
    }

    /// <summary>
    /// Logs a message on the screen
    /// </summary>
    /// <param name="msg">The message that should be logged.</param>
    /// <returns>-</returns>
    public void OnScreenMsg(string msg)
    {
        if (!_useOnScreen)
        {
            return;
        }

        // Indices stop at 29, so the 31st and later lines of one frame are ignored.
        if (_currentOnScreenMsg < 30)
        {
            _onScreenMsg[_currentOnScreenMsg] = msg;
            ++_currentOnScreenMsg;
        }
    }

    /// <summary>
    /// Called by Unity to draw all messages that are in <code>_onScreenMsgToRender</code>
    /// </summary>
    /// <returns>-</returns>
    private void OnGUI()
    {
        if (!_useOnScreen)
        {
            return;
        }

        // Lines stack downward from (_leftTopPosX, _leftTopPosY); with the defaults the third line
        // (i = 2) starts at y = 10 + 2 * 20 = 50, and each label is 300 pixels wide.
        for (int i = 0; i < _currentOnScreenMsgToRender; ++i)
        {
            GUI.Label(new Rect(_leftTopPosX, _leftTopPosY + i * _lineHeight, 300, _lineHeight), _onScreenMsgToRender[i]);
        }
    }

    private void LateUpdate()
    {
        if (!_useOnScreen)
        {
            return;
        }

        // Copies instead of swapping arrays, so OnScreenMsg can keep writing into _onScreenMsg for
        // the next frame while OnGUI reads the copy.
        for (int i = 0; i < _currentOnScreenMsg; ++i)
        {
            _onScreenMsgToRender[i] = _onScreenMsg[i];
        }

        _currentOnScreenMsgToRender = _currentOnScreenMsg;
        // Resetting the count starts a fresh frame of messages; old strings stay in the array but
        // are overwritten before they are counted again.
        _currentOnScreenMsg = 0;
    }

    // Update is called once per frame
    private void Update()
    {
        // Update runs before LateUpdate in a frame, so the count stays zero only until LateUpdate
        // sets it again.
        _currentOnScreenMsgToRender = 0;
    }
}

using System;
using System.IO;
using System.Linq;
using System.Reflection;
using LitJson;
using UnityEngine;
using Xunit;

// The engine stand-in is static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of the tests: a fresh engine with the example's scenes registered, PlayerPrefs in a file of
/// the test's own, and the output of the scripts and stand-ins captured.
/// </summary>
public abstract class HostTest : IDisposable
{
    private readonly TextWriter _console = Console.Out;
    private readonly StringWriter _output = new StringWriter();
    private readonly string _prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N"));

    protected HostTest()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", _prefs);
        Environment.SetEnvironmentVariable("WWW_REDIRECT", "127.0.0.1:9");
        HostDriver.Reset();
        GardaDexDebugSettings._isDebug = false;
        SceneChangeParameters._parameters.Clear();
        ClearStatic(typeof(EventAggregator), "_events");
        ClearStatic(typeof(LoggerManager), "_loggers");
        // Alert handlers of earlier tests outlive the engine reset.
        foreach (string e in new[] { "alertButtonClickedEvent", "alertCancelledEvent" })
        {
            typeof(EtceteraAndroidManager).GetField(e, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        }
        Scenes.RegisterAll();
        Console.SetOut(_output);
    }

    /// <summary>What the scripts and stand-ins printed so far.</summary>
    protected string Output { get { return _output.ToString(); } }

    /// <summary>Runs host commands as the example reads them.</summary>
    protected void Run(params string[] lines)
    {
        foreach (string line in lines)
        {
            Commands.Run(line);
        }
    }

    protected static GameObject Find(string name)
    {
        return Commands.Find(name);
    }

    protected static T Get<T>(string name)
    {
        return Commands.Find(name).GetComponent<T>();
    }

    /// <summary>The texts of those SpriteText objects, joined by spaces.</summary>
    protected static string Text(params string[] names)
    {
        return string.Join(" ", names.Select(n => Get<SpriteText>(n).Text));
    }

    /// <summary>Saves slot n with those fields (PlayerSlotSettings as JSON), as the game would have saved it.</summary>
    protected static void SaveSlot(int n, string fields)
    {
        PlayerPrefs.SetString("PLAYERSLOT_" + n, "{" + fields + "}");
    }

    /// <summary>Slot n as saved in PlayerPrefs.</summary>
    protected static PlayerSlotSettings Saved(int n)
    {
        return JsonMapper.ToObject<PlayerSlotSettings>(PlayerPrefs.GetString("PLAYERSLOT_" + n));
    }

    private static void ClearStatic(Type type, string field)
    {
        object value = type.GetField(field, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        value.GetType().GetMethod("Clear").Invoke(value, null);
    }

    public virtual void Dispose()
    {
        HostDriver.Reset();
        Console.SetOut(_console);
        File.Delete(_prefs);
    }
}

/*
 * Parses host command lines and carries them out through HostDriver, the EZGUI controls, the
 * Android plugin calls and static game fields. Run takes the first word as the verb and passes the
 * rest of the line, untouched, to the matching action. Find is the one object lookup behind tap,
 * send and GameObject arguments, and it walks everything Show.All yields. Send uses reflection to
 * look up the single parameter type of the named method, so that a text argument reaches
 * SendMessage already converted.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

// The host's commands (shared/LAYOUT.md): each line is one command, as the example reads them.
public static class Commands
{
    /// <summary>
    /// Handed to HostDriver.Frames as the time of each frame, so 60 frames span 60 × 1/30 = 2
    /// seconds.
    /// </summary>
    private const float FrameTime = 1f / 30f;

    /// <summary>Runs one command line; false once the host should stop, also after the scripts quit.</summary>
    public static bool Run(string line)
    {
        // A count of 2 keeps everything after the first space as one argument, so "click Some
        // Name" passes "Some Name" whole. A blank or all-space line gives no words and is skipped.
        string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return true;
        }
        string rest = words.Length > 1 ? words[1] : string.Empty;
        switch (words[0])
        {
            // int.Parse and Enum.Parse throw on a malformed argument, and nothing in Run catches
            // it.
            case "frames": HostDriver.Frames(int.Parse(rest), FrameTime); break;
            case "key": HostDriver.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), rest)); break;
            case "tap": Tap(rest); break;
            case "send": Send(rest); break;
            case "click": HostDriver.Click(rest); break;
            case "alert":
                // Every argument other than exactly "cancel" is sent as the text of the answer.
                if (rest == "cancel") { EtceteraAndroid.CancelAlert(); } else { EtceteraAndroid.AnswerAlert(rest); }
                break;
            case "load": HostDriver.LoadScene(rest); break;
            // Only the exact word "on" turns debug mode on, and any other argument turns it off.
            case "debug": GardaDexDebugSettings._isDebug = rest == "on"; break;
            case "offline": HostDriver.SetReachability(NetworkReachability.NotReachable); break;
            case "online": HostDriver.SetReachability(NetworkReachability.ReachableViaLocalAreaNetwork); break;
            case "score":
                string[] score = rest.Split(' ');
                // These statics are read by HighscoreBehaviour when its scene starts. Action 1
                // makes it store the name and score locally and post them. The argument needs two
                // space-separated words, or score[1] throws.
                HighscoreBehaviour._action = 1;
                HighscoreBehaviour._nameToAdd = score[0];
                HighscoreBehaviour._scoreToAdd = score[1];
                HostDriver.LoadScene("highscoreScene");
                break;
            case "show": Show.Scene(); break;
            case "prefs": Show.Prefs(); break;
            case "quit": return false;
            // An unknown verb is only printed, and the host goes on.
            default: Console.WriteLine("unknown command: " + line); break;
        }
        // Checked after every command, so a quit requested by the game scripts stops the host too.
        return !HostDriver.QuitRequested;
    }

    /// <summary>The object of that name, an active one first, also among inactive objects.</summary>
    public static GameObject Find(string name)
    {
        GameObject found = null;
        foreach (GameObject go in Show.All())
        {
            // The first object with the name is kept unless a later one is active while the kept
            // one is not. Among several active objects, the earliest in hierarchy order wins.
            if (go.name == name && (found == null || (go.activeInHierarchy && !found.activeInHierarchy)))
            {
                found = go;
            }
        }
        if (found == null)
        {
            Console.WriteLine("no object " + name);
        }
        return found;
    }

    /// <summary>
    /// UIButton is tried before UIStateToggleBtn, so an object with both only gets the button tap.
    /// A missing object has already been reported by Find.
    /// </summary>
    private static void Tap(string name)
    {
        GameObject go = Find(name);
        if (go == null)
        {
            return;
        }
        UIButton button = go.GetComponent<UIButton>();
        if (button != null)
        {
            button.Tap();
            return;
        }
        UIStateToggleBtn toggle = go.GetComponent<UIStateToggleBtn>();
        if (toggle != null)
        {
            toggle.Tap();
        }
        else
        {
            Console.WriteLine(name + " has no EZGUI control");
        }
    }

    // send OBJECT METHOD [ARG]: SendMessage with ARG turned into the parameter type of that method.
    private static void Send(string rest)
    {
        // Split into at most three parts, so the argument itself may contain spaces.
        string[] words = rest.Split(' ', 3);
        GameObject go = Find(words[0]);
        if (go == null)
        {
            return;
        }
        if (words.Length < 3)
        {
            // With no argument, the message is sent without a parameter.
            go.SendMessage(words[1]);
            return;
        }
        // Stays a string when no component has a one-parameter method of that name.
        object arg = words[2];
        foreach (Component component in go.GetComponents<Component>())
        {
            // Public and non-public instance methods of every component are searched. When several
            // match, the last one seen decides the conversion.
            foreach (MethodInfo method in component.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                ParameterInfo[] parameters = method.GetParameters();
                if (method.Name == words[1] && parameters.Length == 1)
                {
                    arg = Convert(words[2], parameters[0].ParameterType);
                }
            }
        }
        go.SendMessage(words[1], arg);
    }

    /// <summary>
    /// Enums parse by member name, and GameObject arguments resolve through Find, giving null when
    /// absent. Every other type goes through ChangeType with the invariant culture, so "0.5" reads
    /// the same on any machine locale.
    /// </summary>
    private static object Convert(string text, Type type)
    {
        if (type.IsEnum)
        {
            return Enum.Parse(type, text);
        }
        if (type == typeof(GameObject))
        {
            return Find(text);
        }
        return System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
    }
}

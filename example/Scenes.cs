using System;
using UnityEngine;

// The scene builders: each does what the scene file would, creating the objects with the scripts'
// components, setting their public fields and naming the objects so that commands reach them.
public static partial class Scenes
{
    public static void RegisterAll()
    {
        RegisterMenu();
        Register001();
        RegisterHighscore();
        RegisterDemo();
        RegisterLevel();
        RegisterUpgrade();
    }

    /// <summary>A new object with those components, under parent when one is given, at a position.</summary>
    public static GameObject Make(string name, GameObject parent, params Type[] components)
    {
        GameObject go = new GameObject(name, components);
        if (parent != null)
        {
            go.transform.parent = parent.transform;
        }
        return go;
    }
}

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

    /// <summary>A new object with those components, under parent when one is given.</summary>
    public static GameObject Make(string name, GameObject parent, params Type[] components)
    {
        GameObject go = new GameObject(name, components);
        if (parent != null)
        {
            go.transform.parent = parent.transform;
        }
        return go;
    }

    /// <summary>The menu's volume settings: `volume` with `musicToggle` and `soundToggle`, and the looping menu `music`.</summary>
    public static void Volume()
    {
        VolumeControllerBehaviour volume = Make("volume", null, typeof(VolumeControllerBehaviour)).GetComponent<VolumeControllerBehaviour>();
        volume._musicToggle = Make("musicToggle", volume.gameObject, typeof(UIStateToggleBtn)).GetComponent<UIStateToggleBtn>();
        volume._soundToggle = Make("soundToggle", volume.gameObject, typeof(UIStateToggleBtn)).GetComponent<UIStateToggleBtn>();
        GameObject music = Make("music", null, typeof(AudioControllerClass));
        music.GetComponent<AudioSource>().clip = AudioClip.Create("menuMusic", 44100 * 60, 2, 44100, false);
        music.GetComponent<AudioSource>().loop = true;
        volume._menuMusic = music.GetComponent<AudioControllerClass>();
        volume._menuMusic._maxVolume = 1;
    }
}

using System;
using System.Collections.Generic;
using UnityEngine;

// The scene builders: each does what the scene file would, creating the objects with the scripts'
// components, setting their public fields and naming the objects so that commands reach them.
public static partial class Scenes
{
    public static void RegisterAll()
    {
        RegisterMenu();
        RegisterToolkit();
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

    // a new object with those components and then a T; returns its T
    static T Make<T>(string name, GameObject parent, params Type[] components) where T : Component
    {
        return Make(name, parent, components).AddComponent<T>();
    }

    static SpriteText Text(string name, GameObject parent, string text = "")
    {
        SpriteText sprite = Make<SpriteText>(name, parent);
        sprite.Text = text;
        return sprite;
    }

    // a looping clip on an AudioControllerClass that fades in to full volume
    static AudioControllerClass Music(string name, GameObject parent)
    {
        AudioControllerClass music = Make<AudioControllerClass>(name, parent);
        music.GetComponent<AudioSource>().clip = AudioClip.Create(name, 44100, 1, 44100, false);
        music.GetComponent<AudioSource>().loop = true;
        music._maxVolume = 1;
        return music;
    }

    // a renderer whose material has that colour, opaque white
    static GameObject Tinted(GameObject go, string colorName)
    {
        go.GetComponent<Renderer>().sharedMaterial = new Material();
        go.GetComponent<Renderer>().sharedMaterial.SetColor(colorName, Color.white);
        return go;
    }

    // a prefab of an effect that removes itself after DieAfterTime's time
    static GameObject Effect(string name)
    {
        return HostDriver.Prefab(Make(name, null, typeof(DieAfterTime)));
    }

    static StartSceneBehaviour StartScene(string name, GameObject parent, string scene)
    {
        StartSceneBehaviour start = Make<StartSceneBehaviour>(name, parent);
        start._scene = scene;
        start._parameters = new List<LevelChangeParameters>();
        return start;
    }

    // the coin shop's buttons `buy0`-`buy2` (products 0-2); returns their colliders
    static BoxCollider[] BuyButtons(GameObject parent)
    {
        BoxCollider[] colliders = new BoxCollider[3];
        for (int i = 0; i < 3; i++)
        {
            BuyButtonBehaviour buy = Make<BuyButtonBehaviour>("buy" + i, parent, typeof(UIStateToggleBtn), typeof(BoxCollider));
            buy._productId = i;
            colliders[i] = buy.GetComponent<BoxCollider>();
        }
        return colliders;
    }

    // the menu's volume settings: `volume` with `musicToggle` and `soundToggle`, and the looping menu `music`
    static void Volume()
    {
        VolumeControllerBehaviour volume = Make<VolumeControllerBehaviour>("volume", null);
        volume._musicToggle = Make<UIStateToggleBtn>("musicToggle", volume.gameObject);
        volume._soundToggle = Make<UIStateToggleBtn>("soundToggle", volume.gameObject);
        volume._menuMusic = Music("music", null);
    }
}

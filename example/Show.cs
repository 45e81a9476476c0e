/*
 * Prints the state of the running scene for the host. All walks every root from HostDriver depth
 * first, inactive objects included, and Commands.Find uses it too. Scene prints one line per
 * object from Describe, followed by HostDriver's labels. Describe indents by depth and appends
 * what the first matching component shows. Prefs dumps HostDriver's stored preferences.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using UnityEngine;

// What the host prints for `show` and `prefs`: the scene's objects in hierarchy order with what they show.
public static class Show
{
    /// <summary>Every live object of the scene, in hierarchy order, inactive ones too.</summary>
    public static IEnumerable<GameObject> All()
    {
        // Roots come in HostDriver's order, and each root's subtree is emitted before the next
        // root.
        foreach (GameObject root in HostDriver.Roots())
        {
            foreach (Transform t in Walk(root.transform))
            {
                yield return t.gameObject;
            }
        }
    }

    /// <summary>
    /// Pre-order recursion: the transform itself first, then each child's whole subtree in child
    /// order, so a parent always comes before its descendants.
    /// </summary>
    private static IEnumerable<Transform> Walk(Transform t)
    {
        yield return t;
        foreach (Transform child in t)
        {
            foreach (Transform d in Walk(child))
            {
                yield return d;
            }
        }
    }

    public static void Scene()
    {
        foreach (GameObject go in All())
        {
            Console.WriteLine(Describe(go));
        }
        // Labels are printed after all objects.
        foreach (string label in HostDriver.Labels)
        {
            Console.WriteLine("label: " + label);
        }
    }

    /// <summary>One line: name, active or not, position, scale and what its components show.</summary>
    private static string Describe(GameObject go)
    {
        int depth = 0;
        // Counts ancestors to set the indent at two spaces each. stage0, under continue0, under
        // slot0, under slots, has depth 3 and gets 6 spaces.
        for (Transform t = go.transform.parent; t != null; t = t.parent)
        {
            depth++;
        }
        StringBuilder sb = new StringBuilder(new string(' ', 2 * depth));
        sb.Append(go.name).Append(go.activeInHierarchy ? " active" : " inactive");
        sb.Append(" pos=").Append(go.transform.position).Append(" scale=").Append(go.transform.localScale);
        // Each component prints through the first branch it matches, so the order of the checks
        // decides the output for a type that matches more than one.
        foreach (Component c in go.GetComponents<Component>())
        {
            if (c is SpriteText)
            {
                SpriteText text = (SpriteText)c;
                sb.Append(" text=\"").Append(text.Text.Replace("\n", "\\n")).Append("\" color=").Append(text.Color);
            }
            else if (c is UIStateToggleBtn)
            {
                UIStateToggleBtn toggle = (UIStateToggleBtn)c;
                sb.Append(" toggle=").Append(toggle.StateNum).Append(" frame=").Append(toggle.CurFrame).Append(toggle.controlIsEnabled ? "" : " disabled");
            }
            else if (c is UIButton)
            {
                UIButton button = (UIButton)c;
                sb.Append(" button").Append(button.IsHidden ? " hidden" : "").Append(button.controlIsEnabled ? " enabled" : " disabled").Append(" color=").Append(button.Color);
            }
            else if (c is PackedSprite)
            {
                PackedSprite sprite = (PackedSprite)c;
                // Falls back to the animation index when there is no animation name.
                sb.Append(" anim=").Append(sprite.AnimName ?? sprite.AnimIndex.ToString()).Append(sprite.Deleted ? " deleted" : "");
            }
            else if (c is AudioSource)
            {
                AudioSource audio = (AudioSource)c;
                sb.Append(" clip=").Append(audio.clip != null ? audio.clip.name : "none").Append(" volume=").Append(audio.volume.ToString("F2")).Append(audio.isPlaying ? " playing" : " stopped");
            }
            else if (c is Renderer && ((Renderer)c).sharedMaterial != null)
            {
                // Renderers without a shared material match none of the branches and print
                // nothing. The others print every colour HostDriver reads from the material.
                foreach (KeyValuePair<string, Color> color in HostDriver.Colors(((Renderer)c).sharedMaterial))
                {
                    sb.Append(' ').Append(color.Key).Append('=').Append(color.Value);
                }
            }
            else if (c is AchievementsLeaderBoards)
            {
                // the running totals (and the hits waiting to be sent) that are not zero
                foreach (FieldInfo total in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    // Fields declared on the type itself are read as doubles, and zero values are
                    // left out.
                    if ((double)total.GetValue(c) != 0)
                    {
                        sb.Append(' ').Append(total.Name).Append('=').Append(total.GetValue(c));
                    }
                }
            }
            else if (c is Behaviour && !((Behaviour)c).enabled)
            {
                // Any other behaviour is listed only when disabled, by its type name.
                sb.Append(' ').Append(c.GetType().Name).Append(" disabled");
            }
        }
        return sb.ToString();
    }

    public static void Prefs()
    {
        // Prints every key and value in the order HostDriver.Prefs yields them.
        foreach (KeyValuePair<string, object> pref in HostDriver.Prefs)
        {
            Console.WriteLine(pref.Key + " = " + pref.Value);
        }
    }
}

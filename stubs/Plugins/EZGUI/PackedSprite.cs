// Stand-in for EZGUI (not the real SDK): an animated sprite; it keeps the animation that plays,
// by index or by name as it was started, so the host can show it.
using UnityEngine;

public class PackedSprite : MonoBehaviour
{
    // Host only: the playing animation's index (-1 when started by name or none) and name (null when
    // started by index or none); Deleted after Delete().
    public int AnimIndex { get; private set; } = -1;
    public string AnimName { get; private set; }
    public bool Deleted { get; private set; }

    public void PlayAnim(int index)
    {
        AnimIndex = index;
        AnimName = null;
    }

    public void PlayAnim(string name)
    {
        AnimIndex = -1;
        AnimName = name;
    }

    // The sprite is no longer drawn and stops animating.
    public void Delete()
    {
        AnimIndex = -1;
        AnimName = null;
        Deleted = true;
    }
}

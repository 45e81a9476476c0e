// Stand-in for EZGUI (not the real SDK): a text drawn in the scene, with its colour.
using UnityEngine;

public class SpriteText : MonoBehaviour
{
    public string Text = string.Empty;
    public Color Color = Color.white;

    public void SetColor(Color color)
    {
        Color = color;
    }
}

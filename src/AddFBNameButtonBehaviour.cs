using UnityEngine;

/// <summary>
/// Holds a text reference; Start does nothing.
/// </summary>
public class AddFBNameButtonBehaviour : MonoBehaviour
{
    public SpriteText _text;
    private bool _called;

    // Use this for initialization
    void Start()
    {
    
    }

}

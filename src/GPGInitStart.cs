using UnityEngine;

/// <summary>
/// Empty component; Start does nothing.
/// </summary>
public class GPGInitStart : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
      
    }
}

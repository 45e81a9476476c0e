using UnityEngine;

/// <summary>
/// Plays the bunker's end-of-level animation on its sprite.
/// </summary>
public class WallBehaviour : MonoBehaviour
{
	public void Die()
	{
		base.GetComponent<PackedSprite>().PlayAnim("die");
	}

	public void Win()
	{
		base.GetComponent<PackedSprite>().PlayAnim("win");
	}
}

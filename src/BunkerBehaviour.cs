using UnityEngine;

/// <summary>
/// Shows the bunker's damage on its sprite: animation 0 is intact, each further one a band of
/// damage taken.
/// </summary>
public class BunkerBehaviour : MonoBehaviour
{
	public int _damageStates = 4;

	private int _state;

	/// <summary>
	/// percentLost runs from 0 to 100. A lethal hit (100) leaves the sprite to WallBehaviour's die
	/// animation.
	/// </summary>
	public void SetDamage(float percentLost)
	{
		int state = (int)(percentLost * this._damageStates / 100f);
		if (state != this._state && state < this._damageStates)
		{
			this._state = state;
			base.GetComponent<PackedSprite>().PlayAnim(state);
		}
	}
}

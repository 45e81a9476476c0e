using UnityEngine;

/// <summary>
/// A spell slot of the level and the energy its spell costs.
/// </summary>
public class SpellSlotBehaviour : MonoBehaviour
{
	public float _energyCost = 50f;

	/// <summary>
	/// Shows the slot's button disabled while the bunker's energy does not cover the cost.
	/// </summary>
	public void DisplayCanLaunch()
	{
		bool canLaunch = MonobehaviourSingleton<PlayerSettingsBehaviour>.Instance().GetEnergy() >= this._energyCost;
		base.GetComponent<UIButton>().SetControlState(canLaunch ? UIButton.CONTROL_STATE.NORMAL : UIButton.CONTROL_STATE.DISABLED);
	}
}

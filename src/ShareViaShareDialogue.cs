using UnityEngine;

/// <summary>
/// Credits the reward of a Facebook share to the current slot.
/// </summary>
public class ShareViaShareDialogue : MonoBehaviour
{
	public void GiveFBShareReward(int coins)
	{
		UpgradeHelper.GetPlayerSlotSettings()._coins += coins;
		UpgradeHelper.SaveSlot();
	}
}

/*
 * Holds references to an alert text, a settings manager and an upgrade behaviour, and does nothing
 * each frame.
 */
using UnityEngine;

public class TimeRewardBehaviour : MonoBehaviour {

    public AlertTextBehaviour _alertTextTimeReward;
    public PlayerSettingsManagerBehaviour _settingsManager;
    public UpgradeSettingsBehaviour _upgradeBeh;
	// Update is called once per frame
	void Update () 
    {
    }
}

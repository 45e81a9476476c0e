/// <summary>
/// One save slot; level 0 marks an empty slot. Stored as JSON by PlayerSettingsManagerBehaviour,
/// so every field is public.
/// </summary>
[System.Serializable]
public class PlayerSlotSettings
{
	public int _slotNr;
	public int _level;
	public int _coins;
	public int _gas;
	public int _retries;
	public int _selectedWeapon;
	public int _selectedGrenade;
	public int _selectedPoison;
	public int _selectedTazer;
	public UpgradeSettings _upgradeSettings = new UpgradeSettings();

	public bool IsWeaponEnabled(int weapon)
	{
		return _upgradeSettings.IsWeaponUnlocked(weapon);
	}
}

/// <summary>
/// One weapon's entry in UpgradeSettings._weapons, the older per-weapon model; the save data
/// keeps the list, no caller reads an entry.
/// </summary>
[System.Serializable]
public class WeaponSetting
{
}

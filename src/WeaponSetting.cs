/// <summary>
/// The entry type of UpgradeSettings._weapons, the older per-weapon model; nothing fills that
/// list or reads an entry.
/// </summary>
[System.Serializable]
public class WeaponSetting
{
}

/*
 * Holds the upgrade data for a save: a version number, a weapon list and one entry per upgradable
 * type, with lookup by type and a weapon unlock check.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

[System.Serializable]
public class UpgradeSettings
{
    
	public int Version;
    public List<WeaponSetting> _weapons;
    /// <summary>
    /// The field initializer runs before the constructor, so the list exists when the thirteen
    /// entries are added.
    /// </summary>
    public List<UpgradablePropertyV3> _upgradableProperties = new List<UpgradablePropertyV3>();

    /// <summary>
    /// Adds one property for every upgradable type, so a new UpgradeSettings finds an entry for
    /// each type.
    /// </summary>
    public UpgradeSettings()
    {
        _upgradableProperties.Add(new UpgradablePropertyV3(UpgradableType.WEAPON_FIRERATE));
        _upgradableProperties.Add(new UpgradablePropertyV3(UpgradableType.WEAPON_IMPACT));
        _upgradableProperties.Add(new UpgradablePropertyV3(UpgradableType.WEAPON_CRITICAL_HIT));
        _upgradableProperties.Add(new UpgradablePropertyV3(UpgradableType.WEAPON_KNOCKBACK));
        _upgradableProperties.Add(new UpgradablePropertyV3(UpgradableType.BUNKER_ARMOR));
        _upgradableProperties.Add(new UpgradablePropertyV3(UpgradableType.BUNKER_AUTODEFENCE));
        _upgradableProperties.Add(new UpgradablePropertyV3(UpgradableType.BUNKER_ENERGY));
        _upgradableProperties.Add(new UpgradablePropertyV3(UpgradableType.SPECIALS_ARTILLERY));
        _upgradableProperties.Add(new UpgradablePropertyV3(UpgradableType.SPECIALS_GRENADE));
        _upgradableProperties.Add(new UpgradablePropertyV3(UpgradableType.SPECIALS_LIGHTNING));
        _upgradableProperties.Add(new UpgradablePropertyV3(UpgradableType.SPECIALS_POISON_GAS));
        _upgradableProperties.Add(new UpgradablePropertyV3(UpgradableType.SPECIALS_POISON_STORM));
        _upgradableProperties.Add(new UpgradablePropertyV3(UpgradableType.SPECIALS_TAZER));

    }

	/// <summary>
	/// Returns the first entry of that type, or null when none matches, so callers must handle a
	/// missing type.
	/// </summary>
	public UpgradablePropertyV3 GetProperty( UpgradableType type )
    {
		return _upgradableProperties.FirstOrDefault( x => x._propertyType == type );
	}
	/// <summary>
	/// Only weapon 0 counts as unlocked; every other index returns false, and _weapons is never
	/// consulted.
	/// </summary>
	public bool IsWeaponUnlocked(int weapon)
	{
        if (weapon == 0) return true;
        return false;
	}
}

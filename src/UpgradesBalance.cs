using System;

/// <summary>
/// Unlock levels and prices of the upgrades. Each spell's upgrades unlock with its overlay gate:
/// grenade, poison gas and tazer with SPELL1..3_AVAIL, artillery, poison storm and lightning with
/// SPELL1..3_PROTON. The SPELL entries are gates only and cost nothing.
/// </summary>
public class UpgradesBalance
{
	/// <summary>
	/// Indexed by (int)UpgradableType, so the order follows the enum.
	/// </summary>
	public UpgradeCost[] _costs =
	{
		new UpgradeCost(1, 100, 0),   // WEAPON_FIRERATE
		new UpgradeCost(1, 100, 0),   // WEAPON_IMPACT
		new UpgradeCost(4, 150, 2),   // WEAPON_CRITICAL_HIT
		new UpgradeCost(2, 120, 1),   // WEAPON_KNOCKBACK
		new UpgradeCost(1, 80, 0),    // BUNKER_ARMOR
		new UpgradeCost(8, 200, 3),   // BUNKER_AUTODEFENCE
		new UpgradeCost(3, 100, 1),   // BUNKER_ENERGY
		new UpgradeCost(20, 250, 4),  // SPECIALS_ARTILLERY
		new UpgradeCost(5, 150, 2),   // SPECIALS_GRENADE
		new UpgradeCost(30, 300, 5),  // SPECIALS_LIGHTNING
		new UpgradeCost(10, 200, 3),  // SPECIALS_POISON_GAS
		new UpgradeCost(25, 300, 5),  // SPECIALS_POISON_STORM
		new UpgradeCost(15, 250, 4),  // SPECIALS_TAZER
		new UpgradeCost(5, 0, 0),     // SPELL1_AVAIL
		new UpgradeCost(10, 0, 0),    // SPELL2_AVAIL
		new UpgradeCost(15, 0, 0),    // SPELL3_AVAIL
		new UpgradeCost(20, 0, 0),    // SPELL1_PROTON
		new UpgradeCost(25, 0, 0),    // SPELL2_PROTON
		new UpgradeCost(30, 0, 0)     // SPELL3_PROTON
	};

	/// <summary>
	/// Each upgrade level costs this times the one before.
	/// </summary>
	public double _priceGrowth = 1.5;

	/// <summary>
	/// Price of the upgrade from level value to value + 1, e.g. 100 coins at 0, 150 at 1, 225 at
	/// 2; callers truncate it.
	/// </summary>
	public double GetCoinCost(UpgradableType type, int value)
	{
		return _costs[(int)type]._coins * Math.Pow(_priceGrowth, value);
	}

	public double GetGasCost(UpgradableType type, int value)
	{
		return _costs[(int)type]._gas * Math.Pow(_priceGrowth, value);
	}

	public int GetUnlockLevel(UpgradableType type)
	{
		return _costs[(int)type]._unlockLevel;
	}

	/// <summary>
	/// True only at the unlock level itself, so the unlock effect shows on the screen visits of
	/// that level.
	/// </summary>
	public bool GetIsNewlyUnlocked(UpgradableType type, int level)
	{
		return level == GetUnlockLevel(type);
	}
}

/// <summary>
/// The bunker's values from the slot's upgrades and the bonuses of the results screen, as plain
/// integer rules.
/// </summary>
public static class BalanceCalculator
{
	private static int _armor;
	private static int _energy;
	private static int _autodefence;

	/// <summary>
	/// Reads the upgrade levels of the current slot; the calc methods use what was read last.
	/// </summary>
	public static void regetValues()
	{
		UpgradeSettings upgrades = UpgradeHelper.GetPlayerSlotSettings()._upgradeSettings;
		_armor = upgrades.GetProperty(UpgradableType.BUNKER_ARMOR).Value;
		_energy = upgrades.GetProperty(UpgradableType.BUNKER_ENERGY).Value;
		_autodefence = upgrades.GetProperty(UpgradableType.BUNKER_AUTODEFENCE).Value;
	}

	/// <summary>
	/// 100 life, 20 more per armor level.
	/// </summary>
	public static int calcBunkerLife()
	{
		return 100 + 20 * _armor;
	}

	/// <summary>
	/// 100 energy, 20 more per energy level.
	/// </summary>
	public static int calcBunkerEnergy()
	{
		return 100 + 20 * _energy;
	}

	/// <summary>
	/// Damage of the automatic defence: none until it is bought, then 2 per level.
	/// </summary>
	public static int calcBunkerAutodefence()
	{
		return 2 * _autodefence;
	}

	/// <summary>
	/// A lost (life 0 or less) or replayed level pays nothing, else 20 coins plus 5 per level.
	/// </summary>
	public static int calcBonusCoinsLevel(int level, double life, bool playPrevious)
	{
		if (life <= 0 || playPrevious)
			return 0;
		return 20 + 5 * level;
	}

	/// <summary>
	/// As the coins, and only when something was killed: 1 crystal plus 1 per ten levels.
	/// </summary>
	public static int calcBonusCrystalsLevel(int level, double life, bool playPrevious, bool hasKilledSomething)
	{
		if (life <= 0 || playPrevious || !hasKilledSomething)
			return 0;
		return 1 + level / 10;
	}

	/// <summary>
	/// Half a coin per life point left, a tenth more per level: 100 life at level 10 gives 100.
	/// </summary>
	public static int calcBonusCoinsLife(double life, int level)
	{
		if (life <= 0)
			return 0;
		return (int)life / 2 * (10 + level) / 10;
	}

	/// <summary>
	/// One crystal per 25 life points left.
	/// </summary>
	public static int calcBonusCrystalsLife(double life)
	{
		if (life <= 0)
			return 0;
		return (int)life / 25;
	}
}

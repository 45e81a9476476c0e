/// <summary>
/// What can be upgraded or unlocked; (int)type is the index of the type's entry in the balance
/// cost table. The SPELL entries only gate the spell overlays (AVAIL the spell's button, PROTON its
/// second item).
/// </summary>
public enum UpgradableType
{
	WEAPON_FIRERATE,
	WEAPON_IMPACT,
	WEAPON_CRITICAL_HIT,
	WEAPON_KNOCKBACK,
	BUNKER_ARMOR,
	BUNKER_AUTODEFENCE,
	BUNKER_ENERGY,
	SPECIALS_ARTILLERY,
	SPECIALS_GRENADE,
	SPECIALS_LIGHTNING,
	SPECIALS_POISON_GAS,
	SPECIALS_POISON_STORM,
	SPECIALS_TAZER,
	SPELL1_AVAIL,
	SPELL2_AVAIL,
	SPELL3_AVAIL,
	SPELL1_PROTON,
	SPELL2_PROTON,
	SPELL3_PROTON
}

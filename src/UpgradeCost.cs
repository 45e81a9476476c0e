/// <summary>
/// Balance entry of one UpgradableType: the player level that unlocks it and the coin and gas
/// price of its first upgrade.
/// </summary>
public class UpgradeCost
{
	public int _unlockLevel;
	public int _coins;
	public int _gas;

	public UpgradeCost(int unlockLevel, int coins, int gas)
	{
		_unlockLevel = unlockLevel;
		_coins = coins;
		_gas = gas;
	}
}

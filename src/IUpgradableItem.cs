/// <summary>
/// Something bought level by level with coins and gas.
/// </summary>
public interface IUpgradableItem
{
	bool CanUpgrade();
	int GetCoinCost();
	int GetGasCost();
}

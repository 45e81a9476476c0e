/*
 * Serializable upgrade entry holding an upgrade type and its current level; both cost getters look
 * up the balance table at that level and truncate the result to int.
 */
using System;

[Serializable]
public class UpgradablePropertyV3 
{
	public UpgradableType _propertyType;
	public int Value;
	
	public UpgradablePropertyV3()
	{
	}
	
	public UpgradablePropertyV3(UpgradableType type)
	{
			_propertyType = type;
	}
	
	public int GetCoinCost()
	{
		return (int)BalanceManager.GetBalanceSettings()._upgrades.GetCoinCost(_propertyType, Value);
	}
	
	public int GetGasCost()
	{
		return (int)BalanceManager.GetBalanceSettings()._upgrades.GetGasCost(_propertyType, Value);
	}
	
	public int GetValuePlusOne()
	{
		return Value + 1;
	}
}

/*
 * Keeps the upgrade level of one weapon property and looks up the coin and gas price of its next
 * upgrade.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class UpgradableProperty : IUpgradableItem
{
    public WeaponPropertyType propertyType;
    public int Value;

    public List<int> _coinPrizes = new List<int>();
    public List<int> _gasPrizes = new List<int>();

    public UpgradableProperty(WeaponPropertyType type)
    {
        propertyType = type;
    }
    
    public bool CanUpgrade()
    {
        // Value is the number of upgrades made and indexes the price lists; with three coin
        // prices, Values 0 to 2 can still upgrade.
        return (Value < _coinPrizes.Count);
    }

    public int GetCoinCost()
    {
        return _coinPrizes[Value];
    }

    public int GetGasCost()
    {
        // Uses the same index as the coin price, so _gasPrizes needs at least as many entries as
        // _coinPrizes.
        return _gasPrizes[Value];
    }


}

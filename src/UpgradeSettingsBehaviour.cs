using UnityEngine;

/// <summary>
/// The upgrade screen: sets up its property buttons from the slot, shows the slot's coins and gas
/// and does the upgrades. _propertyButtons[i] is the button of _propertyTypes[i].
/// </summary>
public class UpgradeSettingsBehaviour : MonoBehaviour
{
	public UpgradePropertyBehaviour[] _propertyButtons;
	public UpgradableType[] _propertyTypes;
	public UpgradeButtonBehaviour _upgradeButton;
	public SpriteText _coinsText;
	public SpriteText _crystalsText;

	public void Start()
	{
		SetupButtons();
		UpdateCoinCrystalSprites();
	}

	private void SetupButtons()
	{
		PlayerSlotSettings settings = UpgradeHelper.GetPlayerSlotSettings();
		for (int i = 0; i < _propertyButtons.Length; i++)
		{
			_propertyButtons[i].SetupButton(settings._upgradeSettings.GetProperty(_propertyTypes[i]), settings);
		}
	}

	public void UpdateCoinCrystalSprites()
	{
		PlayerSlotSettings settings = UpgradeHelper.GetPlayerSlotSettings();
		_coinsText.Text = settings._coins.ToString();
		_crystalsText.Text = settings._gas.ToString();
	}

	/// <summary>
	/// A selected property goes on the upgrade button; none when deselected.
	/// </summary>
	public void OnUpdateButtonPressed(UpgradePropertyBehaviour button, UpgradablePropertyV3 property, bool selected)
	{
		_upgradeButton.SetUpgradeProperty(selected ? property : null);
	}

	/// <summary>
	/// Pays and raises the property by one only when the slot has both the coins and the gas;
	/// returns the property's value either way.
	/// </summary>
	public int OnDoRealUpgrade(UpgradablePropertyV3 property)
	{
		PlayerSlotSettings settings = UpgradeHelper.GetPlayerSlotSettings();
		int coinCost = property.GetCoinCost();
		int gasCost = property.GetGasCost();
		if (coinCost <= settings._coins && gasCost <= settings._gas)
		{
			settings._coins -= coinCost;
			settings._gas -= gasCost;
			property.Value++;
			UpgradeHelper.SaveSlot();
			UpdateCoinCrystalSprites();
			SetupButtons();
		}
		return property.Value;
	}
}

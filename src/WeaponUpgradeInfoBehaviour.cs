/*
 * Fills the weapon description panel with localized name and description text for a weapon number.
 * The number comes from the slot's saved selection at start and from WeaponSelectedEvent
 * afterwards. On each update the cost display is cleared and the upgrade button is set to state 3.
 */
using UnityEngine;

public class WeaponUpgradeInfoBehaviour : MonoBehaviour
{
	public SpriteText _descriptionHeader;
	public SpriteText _descriptionInfo;

	public SpriteText _costText;
	public GameObject _costCrystal;
	public GameObject _costCoins;
	
	public UIButton _upgradeButton;
	
	private PlayerSlotSettings _settings;

	public void OnEnable()
	{
		EventAggregator.GetEvent<WeaponSelectedEvent>().Subscribe(OnWeaponSelected);
	}
	
	public void OnDisable()
	{
        Debug.Log("on disable");
		EventAggregator.GetEvent<WeaponSelectedEvent>().Unsubscribe(OnWeaponSelected);
	}
	
	public void Start()
	{
		_settings =  UpgradeHelper.GetPlayerSlotSettings();
		// The first text shown uses the slot's saved weapon.
		OnWeaponSelected(_settings._selectedWeapon);
	}
	
	string AddFiller(string description)
	{
		if(string.IsNullOrEmpty(description) == false)
			return description + ", ";
		else
			return description;
	}
	
	private void OnWeaponSelected(int selection)
	{
        Debug.Log("weapon selection " + selection + "selected wpn " + UpgradeHelper.GetPlayerSlotSettings()._selectedWeapon);
		
		// Localization keys append the number, so weapon 2 reads WEAPONNAME2 and WEAPONDESC2.
		_descriptionHeader.Text = Language.Get("WEAPONNAME" + selection);
		_descriptionInfo.Text = Language.Get("WEAPONDESC" + selection);
		
		
		// The cost text and both currency icons are hidden on every selection.
		_costText.Text = string.Empty;
		
		_costCoins.SetActive(false);
		_costCrystal.SetActive(false);
		_upgradeButton.SetState(3);
	}
}

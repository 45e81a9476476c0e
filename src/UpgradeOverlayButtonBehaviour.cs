/*
 * Drives one selectable option inside an overlay panel, identified by its category (_type) and
 * index (_typeNumber). On each UpgradeRequestRefresh it shows the option as locked (2), selected
 * (1) or normal (0). It decides this from the slot's unlock rules and the slot's saved selection.
 * Pressing an unlocked, unselected option makes it the slot's selection, saves it, repaints every
 * option and closes the overlay.
 */
using UnityEngine;

public class UpgradeOverlayButtonBehaviour : MonoBehaviour
{
	private UIStateToggleBtn _button;
	public enum Overlaytype
	{
		WEAPON,
		GRENADE,
		POISON,
		TAZER
	}
	
	public Overlaytype _type;
	public int _typeNumber;
	/// <summary>
	/// Loaded in Start; until then refresh requests are skipped.
	/// </summary>
	private PlayerSlotSettings _settings;
	private BalanceSettings _balanceSettings;
	
	public void Awake()
	{
		// Needs a UIStateToggleBtn on the same GameObject.
		_button = gameObject.GetComponent<UIStateToggleBtn>();
	}


	public void Start()
	{
		_settings =  UpgradeHelper.GetPlayerSlotSettings();
		_balanceSettings = BalanceManager.GetBalanceSettings();
		
		OnRequestRefresh(0);
	}
	
	public void OnEnable()
	{
		EventAggregator.GetEvent<UpgradeRequestRefresh>().Subscribe(OnRequestRefresh);
	}
	
	public void OnDisable()
	{
		EventAggregator.GetEvent<UpgradeRequestRefresh>().Unsubscribe(OnRequestRefresh);
	}
	
	
	private bool IsEnabled()
	{
		// Index 0 of every category counts as available without any check.
		if(_typeNumber == 0)
			return true;
		
		switch(_type)
		{
		case Overlaytype.WEAPON:
				// Weapons ask the slot; spells compare the unlock level of their *_PROTON cost
				// entry with the slot level, or use a debug flag.
				return _settings.IsWeaponEnabled(_typeNumber);
		
		case Overlaytype.GRENADE:
			if(_balanceSettings._upgrades._costs[(int)UpgradableType.SPELL1_PROTON]._unlockLevel <= _settings._level || DebugUnlocker._unlockSpell1b)
				return true;
			else
				return false;
			
			
		case Overlaytype.POISON:
			if(_balanceSettings._upgrades._costs[(int)UpgradableType.SPELL2_PROTON]._unlockLevel <= _settings._level || DebugUnlocker._unlockSpell2b)
				return true;
			else
				return false;
			
		case Overlaytype.TAZER:
			if(_balanceSettings._upgrades._costs[(int)UpgradableType.SPELL3_PROTON]._unlockLevel <= _settings._level || DebugUnlocker._unlockSpell3b)
				return true;
			else
				return false;
		}
		
		throw new UnityException("Invalid overlaytype in IsEnabled!");
	}
	
	private bool IsSelected()
	{
		switch(_type)
		{
		case Overlaytype.WEAPON:
			return _settings._selectedWeapon == _typeNumber;
		case Overlaytype.GRENADE:
			return _settings._selectedGrenade == _typeNumber;
		case Overlaytype.POISON:
			return _settings._selectedPoison == _typeNumber;
		case Overlaytype.TAZER:
			return _settings._selectedTazer == _typeNumber;
		}
		
		throw new UnityException("Invalid overlaytype in IsSelected!");
	}
	
	private void SetSelected(bool selected)
	{
		switch(_type)
		{
		case Overlaytype.WEAPON:
			_settings._selectedWeapon = _typeNumber;
			break;
			
		case Overlaytype.GRENADE:
			_settings._selectedGrenade = _typeNumber;
			break;
		case Overlaytype.POISON:
			_settings._selectedPoison = _typeNumber;
			break;
			
		case Overlaytype.TAZER:
			_settings._selectedTazer = _typeNumber;
			break;
		default:
			throw new UnityException("Invalid overlaytype in IsSelected!");
	    }

    
		
		// After saving, the refresh repaints every subscribed option, so the previous choice drops
		// from state 1 to 0, and the close event shuts the overlay.
		UpgradeHelper.SaveSlot();
		
		EventAggregator.GetEvent<UpgradeRequestRefresh>().Publish(0);
		EventAggregator.GetEvent<CloseOverlayEvent>().Publish(0);
		
		// Weapon changes are also broadcast with their index, which the weapon info panel uses to
		// update its text.
		if(_type == Overlaytype.WEAPON)
		{
            Debug.Log("set selected" + _typeNumber);
            EventAggregator.GetEvent<WeaponSelectedEvent>().Publish(_typeNumber);
		}
		
	}
	
	public void OnRequestRefresh(int bla)
	{
		// Requests arriving before Start has loaded the slot are ignored; Start then refreshes
		// once itself.
		if(_settings == null)
			return;
		
		if(IsEnabled() == false)
			_button.SetState(2);
		else
		{
			if(IsSelected())
				_button.SetState(1);
			else
				_button.SetState(0);
		}
	}
	
	public void OnPressed()
	{
		if(IsEnabled() == false)
		{
			_button.SetState(2);
			return;
		}
		
		// Pressing the option that is already selected only closes the overlay, without saving.
		if(IsSelected())
		{
			_button.SetState(1);
			EventAggregator.GetEvent<CloseOverlayEvent>().Publish(0);
		}
		else
			SetSelected(true);
	}
}

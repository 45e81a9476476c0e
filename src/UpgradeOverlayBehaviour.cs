/*
 * Runs the upgrade screen's overlay panels: one weapon panel, three spell panels and an
 * upgradable-property panel, shown one at a time over a dark background. Each show method first
 * closes everything through OnBackPressed. That call also recomputes the four tab buttons and
 * locks any spell tab whose unlock level the player slot hasn't reached. Calling a show method
 * while its own panel is open only closes it. After a panel opens, UpgradeRequestRefresh is
 * published so option buttons and icons repaint, and a CloseOverlayEvent from anywhere closes the
 * panels again.
 */
using UnityEngine;

public class UpgradeOverlayBehaviour : MonoBehaviour
{
	public GameObject _weaponOverlay;
	public GameObject _grenadeOverlay;
	public GameObject _poisonOverlay;
	public GameObject _tazerOverlay;
	public GameObject _blackOverlayBackground;
	public GameObject _upgradablePropertyOveray;
	
	public UIStateToggleBtn _btWeapon;
	public UIStateToggleBtn _btGrenade;
	public UIStateToggleBtn _btPoison;
	public UIStateToggleBtn _btTazer;
	
	/// <summary>
	/// True only while a panel is open; Update uses it to decide whether Escape should close
	/// anything.
	/// </summary>
	bool _isActive = false;
    bool _doOnce = false;

    public void Start()
    {
        Debug.Log("OnBackPressed() 1 ");
        // Starts with every panel hidden and the tab lock states taken from the saved level.
        OnBackPressed();
	}

	public void Update()
	{
		// With no panel open, Escape is ignored here.
		if(_isActive && Input.GetKeyDown(KeyCode.Escape))
		{
			OnBackPressed();
            Debug.Log("OnBackPressed() 2 ");
		}
	}
	
	public void OnEnable()
	{
		Debug.Log("Upgrade :  OnEnable()");
		// Paired with the unsubscribes in OnDisable, so a disabled overlay stops reacting to close
		// and property-selection events.
		EventAggregator.GetEvent<CloseOverlayEvent>().Subscribe(OnCloseOverlayEvent);
        EventAggregator.GetEvent<UpgradablePropertySelectedEvent>().Subscribe(OnUpgradablePropertySelected);
    }
	
	public void OnDisable()
	{
		Debug.Log("Upgrade :  OnDisable()");
		EventAggregator.GetEvent<CloseOverlayEvent>().Unsubscribe(OnCloseOverlayEvent);
        EventAggregator.GetEvent<UpgradablePropertySelectedEvent>().Unsubscribe(OnUpgradablePropertySelected);
    }

    private void OnUpgradablePropertySelected(int temp)
    {
        OnShowUpgradableProperty();
    }
	
	private void OnCloseOverlayEvent(int temp)
	{
		OnBackPressed();
        Debug.Log("OnBackPressed() 3 ");
    }
	
	public void OnBackPressed()
	{
		Debug.Log("onbackpressed");
		
		_blackOverlayBackground.SetActive(false);
		
		_weaponOverlay.SetActive(false);
		_grenadeOverlay.SetActive(false);
		_poisonOverlay.SetActive(false);
		_tazerOverlay.SetActive(false);
		_upgradablePropertyOveray.SetActive(false);
		
		// Tab states used here: 0 for an idle tab, 1 for the tab whose panel is open, 2 (with
		// input disabled) for a locked tab.
		_btWeapon.SetState(0);
		
		PlayerSlotSettings slotSettings = UpgradeHelper.GetPlayerSlotSettings();
		BalanceSettings balanceSettings = BalanceManager.GetBalanceSettings();
		
		// A spell tab unlocks when the unlock level of its *_AVAIL cost entry is at or below the
		// slot level, or when a debug flag forces it. For example, unlockLevel 5 with slot level 5
		// unlocks the tab, while slot level 4 keeps it locked.
		if(balanceSettings._upgrades._costs[(int)UpgradableType.SPELL1_AVAIL]._unlockLevel <= slotSettings._level || DebugUnlocker._unlockSpell1a)
		{
			_btGrenade.SetState(0);
			_btGrenade.controlIsEnabled = true;
		}
		else
		{
			_btGrenade.SetState(2);
			_btGrenade.controlIsEnabled = false;
		}
			
		if(balanceSettings._upgrades._costs[(int)UpgradableType.SPELL2_AVAIL]._unlockLevel <= slotSettings._level || DebugUnlocker._unlockSpell2a)
		{
			_btPoison.SetState(0);
			_btPoison.controlIsEnabled = true;
		}
		else
		{
			_btPoison.SetState(2);
			_btPoison.controlIsEnabled = false;
		}
			
		if(balanceSettings._upgrades._costs[(int)UpgradableType.SPELL3_AVAIL]._unlockLevel <= slotSettings._level || DebugUnlocker._unlockSpell3a)
		{
			_btTazer.SetState(0);
			_btTazer.controlIsEnabled = true;
		}
		else
		{
			_btTazer.SetState(2);
			_btTazer.controlIsEnabled = false;
		}
			
		
		// Everything is closed at this point, so Escape has nothing left to close.
		_isActive = false;
		
	}
	
	public void OnShowUpgradableProperty()
	{
		// Selecting the property again while its panel is visible acts as a toggle and closes it.
		if(_upgradablePropertyOveray.activeInHierarchy)
		{
			Debug.Log("OnBackPressed() 5 ");
            OnBackPressed();
			return;
		}
		
		// Closing first resets every panel and tab, so only the panel opened below stays visible.
		OnBackPressed();
        Debug.Log("OnBackPressed() 4 ");

        _blackOverlayBackground.SetActive(true);
		_upgradablePropertyOveray.SetActive(true);
		
		// The property panel has no tab of its own, so every unlocked tab is left in state 0.
		_btWeapon.SetState(0);
		SetToZeroIfNotDisabled(_btGrenade);
		SetToZeroIfNotDisabled(_btPoison);
		SetToZeroIfNotDisabled(_btTazer);
		_isActive = true;
		
		// Asks the subscribed option buttons and icons to re-read the slot's selections.
		EventAggregator.GetEvent<UpgradeRequestRefresh>().Publish(0);
	}
	
	private void SetToZeroIfNotDisabled(UIStateToggleBtn btn)
	{
		// Locked tabs keep state 2 and stay disabled, so opening another panel never brings them
		// back.
		if(btn.StateNum != 2 && btn.controlIsEnabled)
			btn.SetState(0);
	}
	
	public void OnShowWeapon()
	{
		if(_weaponOverlay.active)
		{
			OnBackPressed();
            Debug.Log("OnBackPressed() 6 ");
            return;
		}
		
		OnBackPressed();
        Debug.Log("OnBackPressed() 7 ");

        _blackOverlayBackground.SetActive(true);
		_weaponOverlay.SetActive(true);
		
		// The weapon tab is never locked, so it is pressed directly.
		_btWeapon.SetState(1);
		SetToZeroIfNotDisabled(_btGrenade);
		SetToZeroIfNotDisabled(_btPoison);
		SetToZeroIfNotDisabled(_btTazer);
		_isActive = true;
		
		EventAggregator.GetEvent<UpgradeRequestRefresh>().Publish(0);
	}
	
	public void OnShowGrenade()
	{
		if(_grenadeOverlay.activeInHierarchy)
		{
			OnBackPressed();
            Debug.Log("OnBackPressed() 8 ");
            return;
		}
		
		OnBackPressed();
        Debug.Log("OnBackPressed() 9 ");

        // OnBackPressed has just recomputed the lock state, so this check reflects the current
        // level; a locked tab leaves everything closed.
        if(_btGrenade.StateNum == 2)
			return;
		
		if(_btGrenade.controlIsEnabled == false)
		{
			//not possible until level is reached
			return;
		}
		
		_blackOverlayBackground.SetActive(true);
		_grenadeOverlay.SetActive(true);
		
		_btWeapon.SetState(0);
		_btGrenade.SetState(1);
		SetToZeroIfNotDisabled(_btPoison);
		SetToZeroIfNotDisabled(_btTazer);
		_isActive = true;
		
		EventAggregator.GetEvent<UpgradeRequestRefresh>().Publish(0);
	}
	
	public void OnShowPoison()
	{
		if(_poisonOverlay.activeInHierarchy)
		{
			OnBackPressed();
            Debug.Log("OnBackPressed() 10 ");
            return;
		}
		
		OnBackPressed();
        Debug.Log("OnBackPressed() 11 ");

        // Same lock check as the grenade tab, using the lock state OnBackPressed just set.
        if(_btPoison.StateNum == 2)
			return;
		
		if(_btPoison.controlIsEnabled == false)
		{
			//not possible until level is reached
			return;
		}
		
		_blackOverlayBackground.SetActive(true);
		_poisonOverlay.SetActive(true);
		
		
		_btWeapon.SetState(0);
		SetToZeroIfNotDisabled(_btGrenade);
		_btPoison.SetState(1);
		SetToZeroIfNotDisabled(_btTazer);
		_isActive = true;
		
		EventAggregator.GetEvent<UpgradeRequestRefresh>().Publish(0);
	}
	
	public void OnShowTazer()
	{
		if(_tazerOverlay.active)
		{
			OnBackPressed();
            Debug.Log("OnBackPressed() 12 ");
            return;
		}
		
		OnBackPressed();
        Debug.Log("OnBackPressed() 13 ");

        // Same lock check as the other spell tabs.
        if(_btTazer.StateNum == 2)
			return;
		
		if(_btTazer.controlIsEnabled == false)
		{
			//not possible until level is reached
			return;
		}
		
		_blackOverlayBackground.SetActive(true);
		_tazerOverlay.SetActive(true);
		
		_btWeapon.SetState(0);
		SetToZeroIfNotDisabled(_btGrenade);
		SetToZeroIfNotDisabled(_btPoison);
		_btTazer.SetState(1);
		_isActive = true;
		
		EventAggregator.GetEvent<UpgradeRequestRefresh>().Publish(0);
	}
}

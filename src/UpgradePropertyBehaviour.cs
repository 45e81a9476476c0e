/*
 * Ties a toggle button to one upgradable property: it locks or unlocks the button from the
 * player's level and debug unlock flags, plays a one-time unlock effect, and on tap reports the
 * selection to the scene's UpgradeSettingsBehaviour.
 */
using UnityEngine;

/// <summary>
/// An event type carrying an int, with no members of its own.
/// </summary>
public class WeaponUnlockedEvent : EventBase<int>
{

}

public class UpgradePropertyBehaviour : MonoBehaviour
{
    private UpgradablePropertyV3 _property;

    private UIStateToggleBtn _button;
    private SpriteText _txtCount;
    private SpriteText _txtUnlockLevel;

    public GameObject  _unlockEffect;
	public GameObject _upgradeEffect;

    private bool _unlockEffectPlayed = false;

    public MainMenuStoryManager _storyManager;

    // Use this for initialization
    public void Awake ()
    {
        _button = GetComponent<UIStateToggleBtn>();

        _button.SetInputDelegate(OnPressed);

        _txtCount = gameObject.transform.FindChild("info").GetComponent<SpriteText>();
        _txtUnlockLevel = gameObject.transform.FindChild("control_text").GetComponent<SpriteText>();

    }

    public UpgradablePropertyV3 GetProperty()
    {
        return _property;
    }

    public void SetupButton(UpgradablePropertyV3 property, PlayerSlotSettings settings)
    {
        string propName = "null";
        if (property != null)
        {
            propName = property._propertyType.ToString();
        }

        this._property = property;

        // A null property gets unlock level 0, but it is still disabled further down.
        int unlockLevel = property != null ? BalanceManager.GetBalanceSettings()._upgrades.GetUnlockLevel(property._propertyType) : 0;
        
        // The component's own enabled flag serves as the unlock state; with an unlock level of 5
        // and the player at level 4, the button starts locked.
        enabled = (unlockLevel <= settings._level);

        // Each debug flag unlocks one special no matter what the player's level is.
        if (property != null && property._propertyType == UpgradableType.SPECIALS_GRENADE && DebugUnlocker._unlockSpell1a)
        {
            enabled = true;
        }
        if (property != null && property._propertyType == UpgradableType.SPECIALS_POISON_GAS && DebugUnlocker._unlockSpell2a)
        {
            enabled = true;
        }
        if (property != null && property._propertyType == UpgradableType.SPECIALS_TAZER && DebugUnlocker._unlockSpell3a)
        {
            enabled = true;
        }
        if (property != null && property._propertyType == UpgradableType.SPECIALS_ARTILLERY && DebugUnlocker._unlockSpell1b)
        {
            enabled = true;
        }
        if (property != null && property._propertyType == UpgradableType.SPECIALS_POISON_STORM && DebugUnlocker._unlockSpell2b)
        {
            enabled = true;
        }
        if (property != null && property._propertyType == UpgradableType.SPECIALS_LIGHTNING && DebugUnlocker._unlockSpell3b)
        {
            enabled = true;
        }

        // The unlock effect plays at most once per component, whether it runs at once or is handed
        // to the story manager to play later.
        if (_unlockEffectPlayed == false && property != null && BalanceManager.GetBalanceSettings()._upgrades.GetIsNewlyUnlocked(property._propertyType, settings._level))
        {
            if (_storyManager == null)
            {// if we don't have a _storyManager then just play the effect, meaning calling play from the story manager is disabled
                PlayUnlockEffect();
            }
            else
            {// else register with story balancing to play the effect at the right time
                _storyManager.RegisterPlayUnlockEffect(this);
            }
        }


        // This check comes after the debug overrides, so a null property always ends up locked.
        if (_property == null)
        {
            enabled = false;
        }

        // Each child is placed one unit below this object's z when unlocked and one unit above
        // when locked.
        for (int i = 0; i < gameObject.transform.childCount; i++)
        {
            Transform child = gameObject.transform.GetChild(i);

            Vector3 pos = child.transform.position;
            pos.z = gameObject.transform.position.z + (enabled ? -1 : 1);
            child.transform.position = pos;
        }

        _button.controlIsEnabled = enabled;
        if (property != null)
        {
            _txtCount.Text = _property.Value.ToString();
        }
        // The level label shows only while the button is locked.
        _txtUnlockLevel.Text = "LVL\n" + unlockLevel;
        _txtUnlockLevel.gameObject.SetActive(!enabled);
        // The label moves one more unit down in z on every call, so repeated setups keep pushing
        // it further.
        _txtUnlockLevel.transform.position = new Vector3(_txtUnlockLevel.transform.position.x, _txtUnlockLevel.transform.position.y, _txtUnlockLevel.transform.position.z - 1);
        
    }

    public void PlayUnlockEffect()
    {
        // The effect spawns two units below the button in z, so it keeps the button's rotation but
        // not its parent.
        GameObject.Instantiate(_unlockEffect, transform.position + new Vector3(0, 0, -2), transform.rotation);
        _unlockEffectPlayed = true;
    }

    public void OnUpgraded()
    {
    }

    /// <summary>
    /// On tap it publishes a selection event, clears the toggle, then passes whether StateNum is 0;
    /// that value is read after Deselect has already called SetToggleState(0) on an enabled
    /// control.
    /// </summary>
    public void OnPressed(ref POINTER_INFO ptr)
    {
        if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
        {
            LoggerManager.Info("Property Pressed");
            
            UpgradeSettingsBehaviour updateBeh = (UpgradeSettingsBehaviour)FindObjectOfType(typeof(UpgradeSettingsBehaviour));       

            LoggerManager.Info("btState: " + _button.StateNum);

            EventAggregator.GetEvent<UpgradablePropertySelectedEvent>().Publish(0);
            Deselect();

            updateBeh.OnUpdateButtonPressed(this, _property, (_button.StateNum == 0));
        }
    }

    /// <summary>
    /// A locked button keeps its toggle state as it is.
    /// </summary>
    public void Deselect()
    {
        if (_button.controlIsEnabled)
        {
            _button.SetToggleState(0);
        }
    }


}

/*
 * Drives one upgrade button: it shows the costs and current value of a property, marks costs the
 * player can't afford, and on tap asks the scene's UpgradeSettingsBehaviour to upgrade, then shows
 * the result.
 */
using UnityEngine;

public class UpgradeButtonBehaviour : MonoBehaviour {

    public UpgradablePropertyV3 _property;

    UIButton _button;

    public SpriteText _costTextCoins;
    public SpriteText _costTextCrystals;

    public PackedSprite _coinSprite;
    public PackedSprite _crystalSprite;

    public PackedSprite _notEnoughResourcesOverlay;
    public SpriteText _currentValue;

    private Vector3 _startScale;

    private Color _normalcolor = Color.white;
    public Color _outofmoneycolor = Color.red;

    /// <summary>
    /// Starts with the icons hidden and the cost texts cleared, so the button looks empty until
    /// SetUpgradeProperty is called.
    /// </summary>
    public void Awake ()
    {
        _startScale = transform.localScale;
        _button = GetComponent<UIButton>();
        _button.SetInputDelegate(OnPressed);

        _coinSprite.gameObject.SetActive(false);
        _crystalSprite.gameObject.SetActive(false);

        _costTextCoins.Text = string.Empty;
        _costTextCrystals.Text = string.Empty;
    }

    public void SetUpgradeProperty(UpgradablePropertyV3 prop)
    {
        // The player's coins and gas are read once per call, so the display reflects resources
        // only at the moment it is refreshed.
        PlayerSlotSettings _settings = UpgradeHelper.GetPlayerSlotSettings();

        Debug.Log("Upgrade : SetUpgradeProperty");
        _property = prop;

        // A null property disables the button, so taps are not expected without a property.
        _button.controlIsEnabled = (_property != null);

        bool needsMoreResources = false;

        if (_property != null)
        {
            Debug.Log("Upgrade : _property != null");

            _coinSprite.gameObject.SetActive(true);
            _crystalSprite.gameObject.SetActive(true);

            _costTextCoins.Text = prop.GetCoinCost().ToString();
            _costTextCrystals.Text = prop.GetGasCost().ToString();
            _currentValue.Text = prop.Value.ToString();

            // Either cost above its balance is enough to show the overlay; with 100 coins, a coin
            // cost of 120 triggers it even if gas is enough.
            if (prop.GetCoinCost() > _settings._coins || prop.GetGasCost() > _settings._gas)
            {
                needsMoreResources = true;
            }

            Debug.Log("Upgrade : prop.GetCoinCost() > settings._coins--> " + prop.GetCoinCost() + " > " + _settings._coins);
            Debug.Log("Upgrade : prop.GetGasCost() > settings._gas-->" + prop.GetGasCost() + " > " + _settings._gas);
            Debug.Log("Upgrade : needsMoreResources : " + needsMoreResources);

            // Colours are reset first, so a cost that was red turns white again once the player
            // can afford it.
            _costTextCoins.SetColor(_normalcolor);
            _costTextCrystals.SetColor(_normalcolor);
            if (needsMoreResources)
            {            
                _notEnoughResourcesOverlay.gameObject.SetActive(true);
                if (prop.GetCoinCost() > _settings._coins)
                {
                    _costTextCoins.SetColor(_outofmoneycolor);
                }
                if (prop.GetGasCost() > _settings._gas)
                {
                    _costTextCrystals.SetColor(_outofmoneycolor);
                }

            }
            else
            {
                _notEnoughResourcesOverlay.gameObject.SetActive(false);
            }
        }
        else
        {
            // _currentValue is not cleared here, so it keeps showing the last property's value.
            Debug.Log("Upgrade : _property == null");

            _costTextCoins.Text = string.Empty;
            _costTextCrystals.Text = string.Empty;
            _coinSprite.gameObject.SetActive(false);
            _crystalSprite.gameObject.SetActive(false);
            _notEnoughResourcesOverlay.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Handles input on the button; only a tap upgrades, and any other pointer event only writes
    /// log lines.
    /// </summary>
    public void OnPressed(ref POINTER_INFO ptr)
    {
        Debug.Log("Upgrade: OnPressed");
        if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
        {
            Debug.Log("Upgrade: OnPressed TAP event");
            UpgradeSettingsBehaviour beh = (UpgradeSettingsBehaviour)FindObjectOfType(typeof(UpgradeSettingsBehaviour));
            Debug.Log("Upgrade: OnPressed beh : " + beh.gameObject.name);
            // The returned value is only logged; the display is then refreshed from the same
            // property object so it shows the new costs and affordability.
            int newVal = beh.OnDoRealUpgrade(_property);
            Debug.Log("Upgrade: OnPressed newVal : " + newVal);
            SetUpgradeProperty(_property);
        }

        Debug.Log("Upgrade: OnPressed end");
    }
}

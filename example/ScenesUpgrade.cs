using System.Collections.Generic;
using UnityEngine;

// The upgrade screen and the coin shop. UpgradeScene: `upgrade` (UpgradeSettingsBehaviour) with `coins`,
// `crystals` and a property button per UpgradableType named after it (`firerate`, `armor`, `grenade`, ...);
// `overlay` (UpgradeOverlayBehaviour) with `btWeapon`/`btGrenade`/`btPoison`/`btTazer` (their selected icons
// `iconWeapon`, ...), `dark`, the item overlays (`weapon0`-`weapon3`, `grenade0`-`1`, `poison0`-`1`, `tazer0`-`1`)
// and `propertyOverlay` holding `upgradeButton` with its cost texts, sprites, `notEnough` and `value`;
// `weaponInfo`, `story`, `chartboost` (`video`, `videoBG`, `thanks`), `toLevelmap`. buyCreditsScene: `buy0`-`buy2`
// and `chartboost`. Both hold `settings` (PlayerSettingsManagerBehaviour) and use the slot that
// SceneChangeParameters "playerSlot" names (slot 0 without it).
public static partial class Scenes
{
    static void RegisterUpgrade()
    {
        HostDriver.RegisterScene("UpgradeScene", Upgrade);
        HostDriver.RegisterScene("buyCreditsScene", BuyCredits);
    }

    static void Upgrade()
    {
        Make("settings", null, typeof(PlayerSettingsManagerBehaviour));
        Make("menu", null, typeof(MenuManagerBehaviour));
        MainMenuStoryManager story = Make("story", null, typeof(MainMenuStoryManager)).GetComponent<MainMenuStoryManager>();
        GameObject unlockEffect = HostDriver.Prefab(Make("unlockEffect", null, typeof(DieAfterTime)));
        GameObject upgradeEffect = HostDriver.Prefab(Make("upgradeEffect", null, typeof(DieAfterTime)));

        UpgradeSettingsBehaviour upgrade = Make("upgrade", null, typeof(UpgradeSettingsBehaviour)).GetComponent<UpgradeSettingsBehaviour>();
        upgrade._coinsText = UpgradeText("coins", upgrade.gameObject);
        upgrade._crystalsText = UpgradeText("crystals", upgrade.gameObject);
        List<UpgradablePropertyV3> properties = new UpgradeSettings()._upgradableProperties;
        upgrade._propertyButtons = new UpgradePropertyBehaviour[properties.Count];
        upgrade._propertyTypes = new UpgradableType[properties.Count];
        for (int i = 0; i < properties.Count; i++)
        {
            string type = properties[i]._propertyType.ToString();
            GameObject button = Make(type.Substring(type.IndexOf('_') + 1).ToLower(), upgrade.gameObject, typeof(UIStateToggleBtn), typeof(UpgradePropertyBehaviour));
            UpgradeText("info", button);
            UpgradeText("control_text", button);
            button.transform.position = new Vector3(40 * (i % 7), -40 * (i / 7), 0);
            UpgradePropertyBehaviour property = button.GetComponent<UpgradePropertyBehaviour>();
            property._unlockEffect = unlockEffect;
            property._upgradeEffect = upgradeEffect;
            property._storyManager = story;
            upgrade._propertyButtons[i] = property;
            upgrade._propertyTypes[i] = properties[i]._propertyType;
        }

        UpgradeOverlayBehaviour overlay = Make("overlay", null, typeof(UpgradeOverlayBehaviour)).GetComponent<UpgradeOverlayBehaviour>();
        overlay._btWeapon = OverlayToggle("btWeapon", "iconWeapon", overlay.gameObject, UpgradeOverlayButtonBehaviour.Overlaytype.WEAPON);
        overlay._btGrenade = OverlayToggle("btGrenade", "iconGrenade", overlay.gameObject, UpgradeOverlayButtonBehaviour.Overlaytype.GRENADE);
        overlay._btPoison = OverlayToggle("btPoison", "iconPoison", overlay.gameObject, UpgradeOverlayButtonBehaviour.Overlaytype.POISON);
        overlay._btTazer = OverlayToggle("btTazer", "iconTazer", overlay.gameObject, UpgradeOverlayButtonBehaviour.Overlaytype.TAZER);
        overlay._blackOverlayBackground = Make("dark", overlay.gameObject, typeof(PackedSprite));
        overlay._weaponOverlay = ItemOverlay("weaponOverlay", "weapon", 4, overlay.gameObject, UpgradeOverlayButtonBehaviour.Overlaytype.WEAPON);
        overlay._grenadeOverlay = ItemOverlay("grenadeOverlay", "grenade", 2, overlay.gameObject, UpgradeOverlayButtonBehaviour.Overlaytype.GRENADE);
        overlay._poisonOverlay = ItemOverlay("poisonOverlay", "poison", 2, overlay.gameObject, UpgradeOverlayButtonBehaviour.Overlaytype.POISON);
        overlay._tazerOverlay = ItemOverlay("tazerOverlay", "tazer", 2, overlay.gameObject, UpgradeOverlayButtonBehaviour.Overlaytype.TAZER);
        overlay._upgradablePropertyOveray = Make("propertyOverlay", overlay.gameObject);

        UpgradeButtonBehaviour upgradeButton = Make("upgradeButton", overlay._upgradablePropertyOveray, typeof(UIButton), typeof(UpgradeButtonBehaviour)).GetComponent<UpgradeButtonBehaviour>();
        upgradeButton._costTextCoins = UpgradeText("costCoins", upgradeButton.gameObject);
        upgradeButton._costTextCrystals = UpgradeText("costCrystals", upgradeButton.gameObject);
        upgradeButton._coinSprite = Make("coinSprite", upgradeButton.gameObject, typeof(PackedSprite)).GetComponent<PackedSprite>();
        upgradeButton._crystalSprite = Make("crystalSprite", upgradeButton.gameObject, typeof(PackedSprite)).GetComponent<PackedSprite>();
        upgradeButton._notEnoughResourcesOverlay = Make("notEnough", upgradeButton.gameObject, typeof(PackedSprite)).GetComponent<PackedSprite>();
        upgradeButton._currentValue = UpgradeText("value", upgradeButton.gameObject);
        upgrade._upgradeButton = upgradeButton;

        WeaponUpgradeInfoBehaviour info = Make("weaponInfo", null, typeof(WeaponUpgradeInfoBehaviour)).GetComponent<WeaponUpgradeInfoBehaviour>();
        info._descriptionHeader = UpgradeText("header", info.gameObject);
        info._descriptionInfo = UpgradeText("description", info.gameObject);
        info._costText = UpgradeText("cost", info.gameObject);
        info._costCoins = Make("costCoins", info.gameObject, typeof(PackedSprite));
        info._costCrystal = Make("costCrystal", info.gameObject, typeof(PackedSprite));
        info._upgradeButton = Make("infoButton", info.gameObject, typeof(UIButton)).GetComponent<UIButton>();

        Chartboost(new BoxCollider[0]);
        StartSceneBehaviour start = Make("toLevelmap", null, typeof(UIButton), typeof(StartSceneBehaviour)).GetComponent<StartSceneBehaviour>();
        start._scene = "levelmap";
        start._parameters = new List<LevelChangeParameters>();
    }

    static void BuyCredits()
    {
        Make("settings", null, typeof(PlayerSettingsManagerBehaviour));
        BoxCollider[] colliders = new BoxCollider[3];
        for (int i = 0; i < 3; i++)
        {
            GameObject buy = Make("buy" + i, null, typeof(UIStateToggleBtn), typeof(BoxCollider), typeof(BuyButtonBehaviour));
            buy.GetComponent<BuyButtonBehaviour>()._productId = i;
            colliders[i] = buy.GetComponent<BoxCollider>();
        }
        Chartboost(colliders);
    }

    // the rewarded-video offer: its button, the button's background and the thanks text
    static void Chartboost(BoxCollider[] buyButtons)
    {
        ChartboostManager chartboost = Make("chartboost", null, typeof(ChartboostManager)).GetComponent<ChartboostManager>();
        chartboost._buyButtons = buyButtons;
        chartboost.videoButton = Make("video", chartboost.gameObject, typeof(UIButton));
        chartboost.videoButtonBG = Make("videoBG", chartboost.gameObject, typeof(PackedSprite));
        chartboost._coinsWorth = 50;
        chartboost._alertTextThanks = Make("thanks", chartboost.gameObject, typeof(SpriteText), typeof(AlertTextBehaviour)).GetComponent<AlertTextBehaviour>();
    }

    static UIStateToggleBtn OverlayToggle(string name, string icon, GameObject parent, UpgradeOverlayButtonBehaviour.Overlaytype type)
    {
        GameObject button = Make(name, parent, typeof(UIStateToggleBtn));
        Make(icon, button, typeof(PackedSprite), typeof(UpgradeOverlaySelectedIconBehaviour)).GetComponent<UpgradeOverlaySelectedIconBehaviour>()._type = type;
        return button.GetComponent<UIStateToggleBtn>();
    }

    static GameObject ItemOverlay(string name, string item, int count, GameObject parent, UpgradeOverlayButtonBehaviour.Overlaytype type)
    {
        GameObject overlay = Make(name, parent);
        for (int i = 0; i < count; i++)
        {
            UpgradeOverlayButtonBehaviour button = Make(item + i, overlay, typeof(UIStateToggleBtn), typeof(UpgradeOverlayButtonBehaviour)).GetComponent<UpgradeOverlayButtonBehaviour>();
            button._type = type;
            button._typeNumber = i;
        }
        return overlay;
    }

    static SpriteText UpgradeText(string name, GameObject parent)
    {
        return Make(name, parent, typeof(SpriteText)).GetComponent<SpriteText>();
    }
}

/*
 * Builds the upgrade screen and the coin shop. The upgrade screen gets one property toggle per
 * upgradable property, with info and control texts and shared unlock and upgrade effects. It also
 * gets an overlay with four category toggles and their item overlays, a property overlay holding
 * the upgrade button, and an info panel. Both scenes end with the same rewarded-video block from
 * Chartboost. OverlayToggle and ItemOverlay build the repeated button groups, and RegisterUpgrade
 * ties both builders to their scene names.
 */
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
        MainMenuStoryManager story = Make<MainMenuStoryManager>("story", null);
        GameObject unlockEffect = Effect("unlockEffect");
        GameObject upgradeEffect = Effect("upgradeEffect");

        UpgradeSettingsBehaviour upgrade = Make<UpgradeSettingsBehaviour>("upgrade", null);
        upgrade._coinsText = Text("coins", upgrade.gameObject);
        upgrade._crystalsText = Text("crystals", upgrade.gameObject);
        // A fresh UpgradeSettings supplies the property list, so buttons follow the order of its
        // list.
        List<UpgradablePropertyV3> properties = new UpgradeSettings()._upgradableProperties;
        upgrade._propertyButtons = new UpgradePropertyBehaviour[properties.Count];
        upgrade._propertyTypes = new UpgradableType[properties.Count];
        for (int i = 0; i < properties.Count; i++)
        {
            string type = properties[i]._propertyType.ToString();
            // The object name is the enum member's text after its first underscore, lowercased.
            // For example, a member X_FIRERATE gives "firerate". A name without an underscore is
            // used whole, because IndexOf returns -1 and Substring(0) keeps everything.
            UpgradePropertyBehaviour property = Make<UpgradePropertyBehaviour>(type.Substring(type.IndexOf('_') + 1).ToLower(), upgrade.gameObject, typeof(UIStateToggleBtn));
            Text("info", property.gameObject);
            Text("control_text", property.gameObject);
            // All property buttons share one unlock effect, one upgrade effect and one story
            // manager.
            property._unlockEffect = unlockEffect;
            property._upgradeEffect = upgradeEffect;
            property._storyManager = story;
            upgrade._propertyButtons[i] = property;
            // The two arrays run in parallel: button i stands for property type i.
            upgrade._propertyTypes[i] = properties[i]._propertyType;
        }

        UpgradeOverlayBehaviour overlay = Make<UpgradeOverlayBehaviour>("overlay", null);
        overlay._btWeapon = OverlayToggle("btWeapon", "iconWeapon", overlay.gameObject, UpgradeOverlayButtonBehaviour.Overlaytype.WEAPON);
        overlay._btGrenade = OverlayToggle("btGrenade", "iconGrenade", overlay.gameObject, UpgradeOverlayButtonBehaviour.Overlaytype.GRENADE);
        overlay._btPoison = OverlayToggle("btPoison", "iconPoison", overlay.gameObject, UpgradeOverlayButtonBehaviour.Overlaytype.POISON);
        overlay._btTazer = OverlayToggle("btTazer", "iconTazer", overlay.gameObject, UpgradeOverlayButtonBehaviour.Overlaytype.TAZER);
        overlay._blackOverlayBackground = Make("dark", overlay.gameObject);
        // Item counts of 4, 2, 2 and 2 give weapon0 to weapon3, then grenade0 and grenade1, and so
        // on.
        overlay._weaponOverlay = ItemOverlay("weaponOverlay", "weapon", 4, overlay.gameObject, UpgradeOverlayButtonBehaviour.Overlaytype.WEAPON);
        overlay._grenadeOverlay = ItemOverlay("grenadeOverlay", "grenade", 2, overlay.gameObject, UpgradeOverlayButtonBehaviour.Overlaytype.GRENADE);
        overlay._poisonOverlay = ItemOverlay("poisonOverlay", "poison", 2, overlay.gameObject, UpgradeOverlayButtonBehaviour.Overlaytype.POISON);
        overlay._tazerOverlay = ItemOverlay("tazerOverlay", "tazer", 2, overlay.gameObject, UpgradeOverlayButtonBehaviour.Overlaytype.TAZER);
        overlay._upgradablePropertyOveray = Make("propertyOverlay", overlay.gameObject);

        // The upgrade button sits inside propertyOverlay but is also handed to the upgrade
        // settings script.
        UpgradeButtonBehaviour upgradeButton = Make<UpgradeButtonBehaviour>("upgradeButton", overlay._upgradablePropertyOveray, typeof(UIButton));
        upgradeButton._costTextCoins = Text("costCoins", upgradeButton.gameObject);
        upgradeButton._costTextCrystals = Text("costCrystals", upgradeButton.gameObject);
        upgradeButton._coinSprite = Make<PackedSprite>("coinSprite", upgradeButton.gameObject);
        upgradeButton._crystalSprite = Make<PackedSprite>("crystalSprite", upgradeButton.gameObject);
        upgradeButton._notEnoughResourcesOverlay = Make<PackedSprite>("notEnough", upgradeButton.gameObject);
        upgradeButton._currentValue = Text("value", upgradeButton.gameObject);
        upgrade._upgradeButton = upgradeButton;

        WeaponUpgradeInfoBehaviour info = Make<WeaponUpgradeInfoBehaviour>("weaponInfo", null);
        info._descriptionHeader = Text("header", info.gameObject);
        info._descriptionInfo = Text("description", info.gameObject);
        info._costText = Text("cost", info.gameObject);
        info._costCoins = Make("costCoins", info.gameObject);
        info._costCrystal = Make("costCrystal", info.gameObject);
        info._upgradeButton = Make<UIButton>("infoButton", info.gameObject);

        // The upgrade screen offers no buy buttons, so it passes an empty array rather than null.
        Chartboost(new BoxCollider[0]);
        StartScene("toLevelmap", null, "levelmap");
    }

    static void BuyCredits()
    {
        Make("settings", null, typeof(PlayerSettingsManagerBehaviour));
        // The colliders returned by BuyButtons go to the chartboost manager of the shop scene.
        Chartboost(BuyButtons(null));
    }

    // the rewarded-video offer: its button, the button's background and the thanks text
    static void Chartboost(BoxCollider[] buyButtons)
    {
        // Both scenes build this block the same way and differ only in the buy buttons passed in.
        ChartboostManager chartboost = Make<ChartboostManager>("chartboost", null);
        chartboost._buyButtons = buyButtons;
        chartboost.videoButton = Make("video", chartboost.gameObject);
        chartboost.videoButtonBG = Make("videoBG", chartboost.gameObject);
        chartboost._alertTextThanks = Make<AlertTextBehaviour>("thanks", chartboost.gameObject, typeof(SpriteText));
    }

    /// <summary>
    /// Makes a toggle under the parent with a selected-icon child named after icon, tagged with the
    /// same category as the toggle.
    /// </summary>
    static UIStateToggleBtn OverlayToggle(string name, string icon, GameObject parent, UpgradeOverlayButtonBehaviour.Overlaytype type)
    {
        UIStateToggleBtn button = Make<UIStateToggleBtn>(name, parent);
        Make<UpgradeOverlaySelectedIconBehaviour>(icon, button.gameObject, typeof(PackedSprite))._type = type;
        return button;
    }

    /// <summary>
    /// Makes the container and count toggle buttons named item0 to item(count−1), each tagged with
    /// the category and its index. For example, ("grenadeOverlay", "grenade", 2) gives grenade0 and
    /// grenade1.
    /// </summary>
    static GameObject ItemOverlay(string name, string item, int count, GameObject parent, UpgradeOverlayButtonBehaviour.Overlaytype type)
    {
        GameObject overlay = Make(name, parent);
        for (int i = 0; i < count; i++)
        {
            UpgradeOverlayButtonBehaviour button = Make<UpgradeOverlayButtonBehaviour>(item + i, overlay, typeof(UIStateToggleBtn));
            button._type = type;
            button._typeNumber = i;
        }
        return overlay;
    }
}

/*
 * Drives UpgradeScene and buyCreditsScene on slot 0 through host commands, checking overlay
 * visibility, toggle states, texts, saved slot values and ad output. Each test saves slot 0 first
 * with the level, coins, gas or weapon it needs, because unlocks and costs are decided from those
 * values. The upgrade items are subscribers of EventAggregator's UpgradeRequestRefresh event. One
 * test reads that event's subscriber delegate by reflection to check that items on inactive
 * objects are not left in it.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>The upgrade screen and the coin shop: overlays, upgrading, the rewarded video, the buy buttons.
/// Their slot is slot 0, the one UpgradeScene reads without "playerSlot".</summary>
public class UpgradeTests : HostTest
{
    [Fact]
    public void OverlaysOpenCloseLockAndChoosingAWeaponSavesMarksAndShowsIt()
    {
        SaveSlot(0, "\"_level\":5,\"_selectedWeapon\":3");
        // Showing the weapon overlay also shows the dark backdrop and sets its button to state 1.
        // Sending the same show again closes both.
        Run("load UpgradeScene", "frames 1", "send overlay OnShowWeapon");
        Assert.True(Find("weaponOverlay").activeSelf && Find("dark").activeSelf);
        Assert.Equal(1, Get<UIStateToggleBtn>("btWeapon").StateNum);
        Run("send overlay OnShowWeapon");
        Assert.False(Find("weaponOverlay").activeSelf || Find("dark").activeSelf);
        // Escape closes whichever overlay is open.
        Run("send overlay OnShowGrenade", "key Escape", "frames 1");
        Assert.False(Find("grenadeOverlay").activeSelf);
        // At level 5 poison is locked: its overlay does not open, and its button shows state 2.
        Run("send overlay OnShowPoison");
        Assert.False(Find("poisonOverlay").activeSelf);
        Assert.Equal(2, Get<UIStateToggleBtn>("btPoison").StateNum);

        // Saved weapon 3 shows icon frame 11 with its header. After choosing weapon 0, frame 0 and
        // that weapon's header are shown.
        Assert.Equal(11, Get<PackedSprite>("iconWeapon").AnimIndex);
        Assert.Equal("Laser Cannon", Text("header"));
        // Pressing a locked weapon (state 2) leaves the overlay open. Pressing an unlocked one
        // saves it, marks it state 1 and closes the overlay.
        Run("send overlay OnShowWeapon", "frames 1", "send weapon2 OnPressed");
        Assert.Equal(2, Get<UIStateToggleBtn>("weapon2").StateNum);
        Assert.True(Find("weaponOverlay").activeSelf);
        Run("send weapon0 OnPressed");
        Assert.False(Find("weaponOverlay").activeSelf);
        Assert.Equal(0, Saved(0)._selectedWeapon);
        Assert.Equal(1, Get<UIStateToggleBtn>("weapon0").StateNum);
        Assert.Equal(0, Get<PackedSprite>("iconWeapon").AnimIndex);
        Assert.Equal("Machine Gun", Text("header"));
        // _subscribers is read by reflection from EventBase<int>. No UpgradeOverlayButtonBehaviour
        // on an inactive object may remain in its invocation list.
        System.Delegate refresh = (System.Delegate)typeof(EventBase<int>).GetField("_subscribers", BindingFlags.Instance | BindingFlags.NonPublic)
            .GetValue(EventAggregator.GetEvent<UpgradeRequestRefresh>());
        Assert.DoesNotContain(refresh.GetInvocationList(), d => d.Target is UpgradeOverlayButtonBehaviour item && !item.gameObject.activeInHierarchy);
    }

    [Fact]
    public void TappingAPropertyShowsItsCostsAndUpgradingPaysRaisesAndSaves()
    {
        SaveSlot(0, "\"_level\":5,\"_coins\":300,\"_gas\":3");
        // The grenade's first level costs 150 coins and 2 gas. One upgrade raises the value to 1
        // and takes coins from 300 to 150 and gas from 3 to 1, and the next level costs 225.
        Run("load UpgradeScene", "frames 1", "tap grenade");
        Assert.True(Find("propertyOverlay").activeSelf);
        Assert.False(Find("notEnough").activeSelf);
        Assert.Equal("150 2 0", Text("costCoins", "costCrystals", "value"));
        Run("tap upgradeButton");
        Assert.Equal("1 225 150", Text("value", "costCoins", "coins"));
        PlayerSlotSettings saved = Saved(0);
        Assert.Equal(150, saved._coins);
        Assert.Equal(1, saved._gas);
        Assert.Equal(1, saved._upgradeSettings.GetProperty(UpgradableType.SPECIALS_GRENADE).Value);
    }

    [Fact]
    public void PropertiesMissingFromTheSlotGetDisabledButtons()
    {
        // Only property type 0 is saved, with value 2. Properties absent from the list, such as
        // impact, get disabled buttons.
        SaveSlot(0, "\"_level\":5,\"_coins\":300,\"_upgradeSettings\":{\"_upgradableProperties\":[{\"_propertyType\":0,\"Value\":2}]}");
        Run("load UpgradeScene", "frames 1");
        Assert.Equal("2 300", Text("info", "coins"));
        Assert.False(Get<UIStateToggleBtn>("impact").controlIsEnabled);
    }

    // The grenade's first level costs 150 coins and 2 gas.
    [Theory]
    [InlineData(149, 2)]
    [InlineData(150, 1)]
    public void UpgradeIsRefusedWhenCoinsOrGasFallShort(int coins, int gas)
    {
        // Each row is one short on a single resource: 149 coins with enough gas, or enough coins
        // with 1 gas. Only the short cost turns red, and the upgrade leaves the slot and the
        // grenade's value unchanged.
        SaveSlot(0, "\"_level\":5,\"_coins\":" + coins + ",\"_gas\":" + gas);
        Run("load UpgradeScene", "frames 1", "tap grenade");
        Assert.True(Find("notEnough").activeSelf);
        Assert.Equal(coins < 150 ? Color.red : Color.white, Get<SpriteText>("costCoins").Color);
        Assert.Equal(gas < 2 ? Color.red : Color.white, Get<SpriteText>("costCrystals").Color);
        Run("tap upgradeButton");
        Assert.Equal(coins, Saved(0)._coins);
        Assert.Equal(gas, Saved(0)._gas);
        Assert.Equal("0", Find("grenade").transform.FindChild("info").GetComponent<SpriteText>().Text);
    }

    [Theory]
    [InlineData(14, false, false)]
    [InlineData(15, true, true)]
    [InlineData(16, true, false)]
    public void TazerUnlocksAtItsLevelWithTheEffectOnlyThen(int level, bool unlocked, bool effect)
    {
        // Tazer unlocks at level 15. Below that its button is disabled, shows its label and sits
        // in state 2. The unlock effect spawns only at exactly 15, not at 16.
        SaveSlot(0, "\"_level\":" + level);
        Run("load UpgradeScene", "frames 1");
        Assert.Equal(unlocked, Get<UIStateToggleBtn>("tazer").controlIsEnabled);
        Assert.Equal(!unlocked, Find("tazer").transform.FindChild("control_text").gameObject.activeSelf);
        Assert.Equal(unlocked ? 0 : 2, Get<UIStateToggleBtn>("btTazer").StateNum);
        Run("frames 30");
        Assert.Equal(effect, Find("unlockEffect(Clone)") != null);
    }

    [Fact]
    public void RewardedVideoButtonAppearsAndTheAdCreditsFiftyCoinsAndFreesTheBuyButtons()
    {
        // The video button appears between frame 1 and frame 41. Each finished ad hides it, adds
        // 50 coins, shows the thanks text and re-enables the buy buttons. Twenty frames later a
        // second ad pays again.
        SaveSlot(0, "\"_level\":1,\"_coins\":10");
        Run("load buyCreditsScene", "frames 1");
        Assert.False(Find("video").activeSelf);
        Run("frames 40");
        Assert.True(Find("video").activeSelf);
        Run("send chartboost PlayAd", "frames 1");
        Assert.False(Find("video").activeSelf);
        Assert.Equal(60, Saved(0)._coins);
        Assert.Equal("Thank you. You received 50 Coins", Text("thanks"));
        Assert.True(Find("thanks").activeSelf);
        Assert.True(Get<BoxCollider>("buy1").enabled);
        Run("frames 20", "send chartboost PlayAd", "frames 1");
        Assert.Equal(110, Saved(0)._coins);
        Assert.Equal(2, Output.Split("[Appodeal] shown REWARDED_VIDEO").Length - 1);

        // Even though it is marked to survive scene loads, the chartboost manager is no longer
        // found after levelmap loads.
        Object.DontDestroyOnLoad(Find("chartboost"));
        Run("load levelmap", "frames 1");
        Assert.Null(Get<ChartboostManager>("chartboost"));
    }

    [Fact]
    public void RewardedAdCreditsOncePerAd()
    {
        SaveSlot(0, "\"_level\":1");
        // After the first payout, further GiveCredits and rewarded-video callbacks for the same ad
        // add nothing, so coins stay at 50.
        Run("load UpgradeScene", "frames 40", "send chartboost PlayAd", "frames 1");
        Assert.Equal("50", Text("coins"));
        Get<ChartboostManager>("chartboost").GiveCredits();
        Appodeal_handler.Instance.onRewardedVideoFinished(1, "reward");
        Run("frames 1");
        Assert.Equal(50, Saved(0)._coins);
    }

    [Fact]
    public void OneBuyButtonSelectedAtATime()
    {
        // Pressing buy2 after buy1 returns buy1 to state 0, so at most one buy button is selected.
        Run("load buyCreditsScene", "frames 1", "send buy1 OnPressed", "send buy2 OnPressed");
        Assert.Equal(0, Get<UIStateToggleBtn>("buy0").StateNum);
        Assert.Equal(0, Get<UIStateToggleBtn>("buy1").StateNum);
        Assert.Equal(1, Get<UIStateToggleBtn>("buy2").StateNum);
    }
}

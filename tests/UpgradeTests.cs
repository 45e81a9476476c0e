using UnityEngine;
using Xunit;

/// <summary>The upgrade screen and the coin shop: overlays, upgrading, the rewarded video, the buy buttons.</summary>
public class UpgradeTests : HostTest
{
    // slot 0 (the one UpgradeScene reads without "playerSlot"), as a finished level would have saved it
    private static PlayerSlotSettings Slot(int level, int coins, int gas, int weapon = 0)
    {
        GameObject go = new GameObject("prepare", typeof(PlayerSettingsManagerBehaviour));
        PlayerSlotSettings slot = go.GetComponent<PlayerSettingsManagerBehaviour>().GetSlot(0);
        if (level >= 0)
        {
            slot._level = level;
            slot._coins = coins;
            slot._gas = gas;
            slot._selectedWeapon = weapon;
            go.GetComponent<PlayerSettingsManagerBehaviour>().SaveSlot(0);
        }
        Object.DestroyImmediate(go);
        return slot;
    }

    // the slot as saved in PlayerPrefs
    private static PlayerSlotSettings Saved()
    {
        return Slot(-1, 0, 0);
    }

    private static string Text(string name)
    {
        return Get<SpriteText>(name).Text;
    }

    [Fact]
    public void OverlaysOpenCloseLockAndChoosingAWeaponSavesMarksAndShowsIt()
    {
        Slot(5, 0, 0, 3);
        Run("load UpgradeScene", "frames 1", "send overlay OnShowWeapon");
        Assert.True(Find("weaponOverlay").activeSelf && Find("dark").activeSelf);
        Assert.Equal(1, Get<UIStateToggleBtn>("btWeapon").StateNum);
        Run("send overlay OnShowWeapon");
        Assert.False(Find("weaponOverlay").activeSelf || Find("dark").activeSelf);
        Run("send overlay OnShowGrenade", "key Escape", "frames 1");
        Assert.False(Find("grenadeOverlay").activeSelf);
        Run("send overlay OnShowPoison");
        Assert.False(Find("poisonOverlay").activeSelf);
        Assert.Equal(2, Get<UIStateToggleBtn>("btPoison").StateNum);

        Assert.Equal(11, Get<PackedSprite>("iconWeapon").AnimIndex);
        Assert.Equal("Laser Cannon", Text("header"));
        Run("send overlay OnShowWeapon", "frames 1", "send weapon2 OnPressed");
        Assert.Equal(2, Get<UIStateToggleBtn>("weapon2").StateNum);
        Assert.True(Find("weaponOverlay").activeSelf);
        Run("send weapon0 OnPressed");
        Assert.False(Find("weaponOverlay").activeSelf);
        Assert.Equal(0, Saved()._selectedWeapon);
        Assert.Equal(1, Get<UIStateToggleBtn>("weapon0").StateNum);
        Assert.Equal(0, Get<PackedSprite>("iconWeapon").AnimIndex);
        Assert.Equal("Machine Gun", Text("header"));
    }

    [Fact]
    public void TappingAPropertyShowsItsCostsAndUpgradingPaysRaisesAndSaves()
    {
        Slot(5, 300, 3);
        Run("load UpgradeScene", "frames 1", "tap grenade");
        Assert.True(Find("propertyOverlay").activeSelf);
        Assert.Equal("150", Text("costCoins"));
        Assert.Equal("2", Text("costCrystals"));
        Assert.Equal("0", Text("value"));
        Run("tap upgradeButton");
        Assert.Equal("1", Text("value"));
        Assert.Equal("225", Text("costCoins"));
        Assert.Equal("150", Text("coins"));
        PlayerSlotSettings saved = Saved();
        Assert.Equal(150, saved._coins);
        Assert.Equal(1, saved._gas);
        Assert.Equal(1, saved._upgradeSettings.GetProperty(UpgradableType.SPECIALS_GRENADE).Value);
    }

    [Theory]
    [InlineData(150, 2, true)]
    [InlineData(149, 2, false)]
    [InlineData(150, 1, false)]
    public void UpgradePaysOnlyWhenCoinsAndGasBothSuffice(int coins, int gas, bool paid)
    {
        Slot(5, coins, gas);
        Run("load UpgradeScene", "frames 1", "tap grenade");
        Assert.Equal(!paid, Find("notEnough").activeSelf);
        Assert.Equal(coins < 150 ? Color.red : Color.white, Get<SpriteText>("costCoins").Color);
        Assert.Equal(coins >= 150 && gas < 2 ? Color.red : Color.white, Get<SpriteText>("costCrystals").Color);
        Run("tap upgradeButton");
        PlayerSlotSettings saved = Saved();
        Assert.Equal(paid ? 0 : coins, saved._coins);
        Assert.Equal(paid ? 0 : gas, saved._gas);
        Assert.Equal(paid ? "1" : "0", Find("grenade").transform.FindChild("info").GetComponent<SpriteText>().Text);
    }

    [Theory]
    [InlineData(14, false, false)]
    [InlineData(15, true, true)]
    [InlineData(16, true, false)]
    public void TazerUnlocksAtItsLevelWithTheEffectOnlyThen(int level, bool unlocked, bool effect)
    {
        UpgradesBalance balance = BalanceManager.GetBalanceSettings()._upgrades;
        Assert.Equal(15, balance.GetUnlockLevel(UpgradableType.SPECIALS_TAZER));
        Assert.Equal(effect, balance.GetIsNewlyUnlocked(UpgradableType.SPECIALS_TAZER, level));
        Slot(level, 0, 0);
        Run("load UpgradeScene", "frames 1");
        Assert.Equal(unlocked, Get<UIStateToggleBtn>("tazer").controlIsEnabled);
        Assert.Equal(!unlocked, Find("tazer").transform.FindChild("control_text").gameObject.activeSelf);
        Assert.Equal(unlocked ? 0 : 2, Get<UIStateToggleBtn>("btTazer").StateNum);
        Run("frames 30");
        Assert.Equal(effect, Find("unlockEffect(Clone)") != null);
    }

    [Fact]
    public void UpgradeCostsGrowByHalfPerLevelTruncated()
    {
        UpgradablePropertyV3 grenade = new UpgradablePropertyV3(UpgradableType.SPECIALS_GRENADE);
        grenade.Value = 2;
        Assert.Equal(337, grenade.GetCoinCost());
        Assert.Equal(4, grenade.GetGasCost());
        Assert.Equal(0, new UpgradablePropertyV3(UpgradableType.SPELL1_AVAIL).GetCoinCost());
    }

    [Fact]
    public void RewardedVideoButtonAppearsAndTheAdCreditsFiftyCoinsAndFreesTheBuyButtons()
    {
        Slot(1, 10, 0);
        Run("load buyCreditsScene", "frames 1");
        Assert.False(Find("video").activeSelf);
        Run("frames 40");
        Assert.True(Find("video").activeSelf);
        Run("send chartboost PlayAd", "frames 1");
        Assert.False(Find("video").activeSelf);
        Assert.Equal(60, Saved()._coins);
        Assert.Equal("Thank you. You received 50 Coins", Text("thanks"));
        Assert.True(Find("thanks").activeSelf);
        Assert.True(Get<BoxCollider>("buy1").enabled);

        Object.DontDestroyOnLoad(Find("chartboost"));
        Run("load levelmap", "frames 1");
        Assert.Null(Get<ChartboostManager>("chartboost"));
    }

    [Fact]
    public void RewardedAdCreditsOncePerAd()
    {
        Slot(1, 0, 0);
        Run("load UpgradeScene", "frames 40", "send chartboost PlayAd", "frames 1");
        Assert.Equal("50", Text("coins"));
        Get<ChartboostManager>("chartboost").GiveCredits();
        Appodeal_handler.Instance.onRewardedVideoFinished(1, "reward");
        Run("frames 1");
        Assert.Equal(50, Saved()._coins);
        Run("send chartboost PlayAd", "frames 40", "send chartboost PlayAd", "frames 1");
        Assert.Equal(100, Saved()._coins);
    }

    [Fact]
    public void OneBuyButtonSelectedAtATime()
    {
        Run("load buyCreditsScene", "frames 1", "send buy1 OnPressed", "send buy2 OnPressed");
        Assert.Equal(0, Get<UIStateToggleBtn>("buy0").StateNum);
        Assert.Equal(0, Get<UIStateToggleBtn>("buy1").StateNum);
        Assert.Equal(1, Get<UIStateToggleBtn>("buy2").StateNum);
    }
}

/*
 * The tests play testscene and StatisticsScene through host command strings given to Run, after
 * writing the save slot with SaveSlot where a start state is needed. They then read the game back
 * through named objects, sprite animations, the texts of labels, the saved slot, PlayerPrefs and
 * the lines logged to Output. Sounds counts what is playing by the TempAudio objects that exist
 * and their clip names, and Paused asks the level's loader. Win is the shared path to the results
 * screen, used by the tests that check bonuses, badges and the end of the game.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The jobs of testscene (the level) and StatisticsScene (its results), run by the host's commands,
/// and the rules they rest on.</summary>
public class LevelTests : HostTest
{
    // The ids of the sounds SoundManagerBehaviour plays now.
    private static string[] Sounds()
    {
        return Show.All().Where(go => go.name == "TempAudio").Select(go => go.GetComponent<AudioSource>().clip.name).ToArray();
    }

    private static bool Paused { get { return Get<LevelLoader>("loader").IsPaused(); } }

    // Plays the level, takes damage, wins it from the debug menu and waits for the results.
    private void Win(int damage)
    {
        // The debug menu must be shown, and a frame run, before Win Level can be clicked; after 40
        // frames the success sound must be playing, and the 260 frames after that are what the
        // callers count on to reach StatisticsScene.
        Run("load testscene", "debug on", "frames 1", "send player DoDamage " + damage, "click Show Debug Menu", "frames 1", "click Win Level", "frames 40");
        Assert.Contains("level_succesful", Sounds());
        Run("frames 260");
    }

    [Fact]
    public void DamageLowersLifeAndAtZeroTheLevelIsLostThenResultsLoad()
    {
        SaveSlot(0, "\"_level\":5,\"_gas\":30");
        Run("load testscene", "frames 1");
        // Text is compared with the named labels' texts separated by spaces, here the level 5, no
        // coins and the 30 gas from the slot.
        Assert.Equal("5 0 30 (10)", Text("levelNr", "coins", "crystals"));
        Run("send player DoDamage 30", "send player OnLowEnergyButton");
        // 30 damage leaves the life bar at 0.7 of its width, and the low energy button costs one
        // crystal, taking 30 down to 29.
        Assert.Equal(0.7f, Find("lifeBar").transform.localScale.x, 3);
        Assert.Equal(1, Get<PackedSprite>("bunker").AnimIndex);
        Assert.Equal("29 (10)", Text("crystals"));

        // 70 more brings the damage to 100, so the level is lost: the bunker plays die, the lost
        // banner is spawned and slot 0 keeps 29 gas and records one retry.
        Run("send player DoDamage 70", "frames 1");
        Assert.Equal("die", Get<PackedSprite>("bunker").AnimName);
        Assert.NotNull(Find("levelLost(Clone)"));
        Assert.Equal(new[] { "level_start", "level_failed" }, Sounds());
        Assert.Equal(VolumeControllerBehaviour._VOLMED, Find("TempAudio").GetComponent<AudioSource>().volume);
        Assert.Equal(new[] { 29, 1 }, new[] { Saved(0)._gas, Saved(0)._retries });
        Run("frames 245");
        Assert.Equal("StatisticsScene", Application.loadedLevelName);
        // A lost level pays no bonus.
        Assert.Equal("0% 0 0", Text("life", "totalCoins", "totalCrystals"));
        Assert.Equal(new[] { 0, 29 }, new[] { Saved(0)._coins, Saved(0)._gas });
    }

    [Fact]
    public void ResultsShowTheLevelCreditTheSlotGiveTheGiftPushTheStatsSignedInAndContinueToTheMap()
    {
        // The alert raised in the main menu is answered Yes before the level is played.
        Run("load MainMenuScene", "frames 1", "alert Yes");
        Win(0);
        Assert.Equal("StatisticsScene", Application.loadedLevelName);
        // The totals are the level's part plus the life bonus: 25 coins + 55 = 80 and 1 crystal +
        // 4 = 5, and the same 80 and 5 are saved, with the slot moved on to level 2.
        Assert.Equal("0 1 100% 25 1 55 4 80 5", Text("kills", "levelNr", "life", "levelCoins", "levelCrystals", "lifeCoins", "lifeCrystals", "totalCoins", "totalCrystals"));
        Assert.Equal("Perfect! Not a scratch on the bunker!", Text("success"));
        Assert.Equal("gold", Get<PackedSprite>("badge").AnimName);
        Assert.Equal(new[] { 2, 80, 5 }, new[] { Saved(0)._level, Saved(0)._coins, Saved(0)._gas });
        // The gift is drawn at random, so mines may be 2 or 3 and traps 0, 2 or 3, and the reward
        // text must name the amounts actually drawn.
        int mines = PlayerPrefs.GetInt("EXTRA_MINES_0"), traps = PlayerPrefs.GetInt("EXTRA_TRAPS_0");
        Assert.InRange(mines, 2, 3);
        Assert.Contains(traps, new[] { 0, 2, 3 });
        Assert.Equal("You gained \n" + mines + " mines, " + traps + " traps \nfor the next level!", Text("rewardText"));
        Assert.Equal("open", Get<PackedSprite>("giftbox").AnimName);
        Assert.Contains("[GPG] score YOUR_LEADERBOARD_PROGRESS_ID 1", Output);
        Assert.Contains("[GPG] score YOUR_LEADERBOARD_EATEN_ID 0", Output);
        Assert.Contains("[GPG] increment CgkItLbkpNQEEAIQJg +5", Output);

        Run("send stats OnRewardContinue", "frames 1");
        Assert.Equal("levelmap", Application.loadedLevelName);
    }

    [Fact]
    public void HudShowsTheChosenSpecialsAndTheBars()
    {
        SaveSlot(0, "\"_level\":3,\"_selectedGrenade\":1,\"_selectedPoison\":1,\"_selectedTazer\":1");
        Run("load testscene", "frames 1", "send player ReduceEnergy 25", "send progress SetPercentage 0.5");
        Assert.Equal(new[] { 1, 3, 5 }, new[] { "hudGrenade", "hudGas", "hudTazer" }.Select(n => Get<PackedSprite>(n).AnimIndex));
        // ReduceEnergy 25 must leave the energy bar at 0.75, and SetPercentage 0.5 the progress
        // bar at half.
        Assert.Equal(0.75f, Find("energyBar").transform.localScale.x, 3);
        Assert.Equal(0.5f, Find("progress").transform.localScale.x, 3);
    }

    [Fact]
    public void PauseTogglesTheLevelAndSharingOfflineShowsAToast()
    {
        Run("load testscene", "frames 1", "send player TogglePauseGame");
        Assert.True(Paused);
        Assert.False(Get<AudioSource>("levelMusic").isPlaying);
        // The host is set offline before sharing, so the share must end in the not-connected toast
        // rather than a share.
        Run("send player TogglePauseGame", "offline", "send player ShareScreenshot");
        Assert.False(Paused);
        Assert.True(Get<AudioSource>("levelMusic").isPlaying);
        Assert.Contains("[Etcetera] toast: Not connected", Output);
    }

    // ---- the rules the jobs rest on ----

    [Fact]
    public void BackAlertNoResumesTheLevelAndYesQuitsToUpgradeScene()
    {
        // The back button pauses the level and asks with Yes and No; No resumes it in the same
        // scene, and a second back answered Yes leaves for UpgradeScene.
        Run("load testscene", "frames 1", "send player OnBackButton");
        Assert.Contains("[Etcetera] alert: Quit Level - Do you really want to quit the level? [Yes] [No]", Output);
        Assert.True(Paused);
        Run("alert No", "frames 1");
        Assert.False(Paused);
        Assert.Equal("testscene", Application.loadedLevelName);
        Run("send player OnBackButton", "alert Yes", "frames 1");
        Assert.Equal("UpgradeScene", Application.loadedLevelName);
    }

    [Theory]
    [InlineData(5, 10, "0 (10)", false)]
    [InlineData(63, 16, "16 (17)", true)]
    public void CrystalsRefillEnergyForTheLevelsCostOrOpenTheBuyMenuWhenShort(int level, int gas, string crystals, bool shortOfGas)
    {
        SaveSlot(0, "\"_level\":" + level + ",\"_gas\":" + gas);
        Run("load testscene", "frames 1", "send player ReduceEnergy 60", "send player OnUseCrystals");
        Assert.Equal(crystals, Text("crystals"));
        Assert.Equal(shortOfGas ? 0.4f : 1f, Find("energyBar").transform.localScale.x, 3);
        Assert.Equal(shortOfGas, Find("buyMenu").activeInHierarchy);
        Assert.Equal(shortOfGas, Paused);
        Assert.Equal(shortOfGas ? gas : 0, Saved(0)._gas);
        Assert.Equal(!shortOfGas, Sounds().Contains("use_crystal"));
        Run("send player OnCloseBuyMenu 0");
        Assert.False(Find("buyMenu").activeInHierarchy);
        Assert.False(Paused);
    }

    [Theory]
    [InlineData(20, "silver", "80% 70 2 80 3 150 5", "Well done!")]
    [InlineData(98, null, "2% 70 2 2 0 72 2", "You almost didn't make it!")]
    public void ResultsBonusesAndBadgeGoByTheLifeLeftOfTheStartLife(int damage, string badge, string texts, string success)
    {
        SaveSlot(0, "\"_level\":10");
        Win(damage);
        Assert.Equal(texts, Text("life", "levelCoins", "levelCrystals", "lifeCoins", "lifeCrystals", "totalCoins", "totalCrystals"));
        Assert.Equal(success, Text("success"));
        Assert.Equal(badge, Get<PackedSprite>("badge").AnimName);
    }

    [Fact]
    public void ResultsAfterTheLastLevelGoToTheMainMenuWithTheOutro()
    {
        SaveSlot(0, "\"_level\":79");
        // Level 79 is the last one, so winning it must play the outro movie and end in
        // MainMenuScene instead of the map.
        Win(0);
        Assert.Contains("[Handheld] playing movie 02_Outro.mp4", Output);
        Assert.Equal("MainMenuScene", Application.loadedLevelName);
    }
}

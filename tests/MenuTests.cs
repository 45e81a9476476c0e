/*
 * Drives the main menu and level map scenes through the host's text commands and checks what they
 * leave behind: active objects, sprite texts, saved slots, player prefs and the lines logged to
 * Output. Each test seeds its state first with SaveSlot or PlayerPrefs, then runs a command list.
 * In that list, "load" swaps the scene, "frames N" advances the engine, "alert" answers the open
 * dialog and "send X M" calls method M on object X. The alert right after loading the menu is the
 * Play Game Services prompt, as the sign-in test shows. Answering No there keeps the other tests
 * signed out.
 */
using Facebook.Unity;
using UnityEngine;
using Xunit;

/// <summary>The jobs of MainMenuScene and levelmap, run by the host's commands, and the rules they rest on.</summary>
public class MenuTests : HostTest
{
    public MenuTests()
    {
        // The SDK's static state outlives the engine reset: no login of earlier tests.
        FB.LogOut();
    }

    /// <summary>
    /// Uses activeInHierarchy, so an object counts as hidden when any parent is inactive, not only
    /// when its own flag is off.
    /// </summary>
    private static bool Active(string name)
    {
        return Find(name).activeInHierarchy;
    }

    [Fact]
    public void SlotsPageShowsCardsHardcoreFromTheLastLevelTutorialsOnceAndDeleteAsksFirst()
    {
        // Slot 1 is a run in progress at level 79, which shows Continue. Slot 2 sits at level 80,
        // which shows the hardcore card. Slot 0 is never saved and so offers New Game.
        SaveSlot(1, "\"_level\":79,\"_coins\":340,\"_gas\":25,\"_retries\":3");
        SaveSlot(2, "\"_level\":80");
        // FadeIn on the slots page plus 20 frames lets the fade finish, so stage1's alpha reaches
        // exactly 1.
        Run("load MainMenuScene", "frames 1", "alert No", "send slots FadeIn", "frames 20");
        Assert.Equal(1f, Get<SpriteText>("stage1").Color.a);
        Assert.True(Active("tutorialSlots"));
        Assert.True(Active("newGame0") && !Active("continue0") && !Active("hardcore0"));
        Assert.True(Active("continue1") && !Active("hardcore1"));
        // The four texts come back joined by spaces, so stage, coins, gas and retries of slot 1
        // are compared in one string.
        Assert.Equal("79 340 25 3", Text("stage1", "coins1", "gas1", "retries1"));
        Assert.True(Active("hardcore2"));

        // Both deletes show the same warning first. Answering No leaves slot 1 untouched, and
        // answering Yes clears slot 2.
        Run("send slot1 DeleteSlot", "alert No", "send slot2 DeleteSlot", "alert Yes");
        Assert.Contains("[Etcetera] alert: Warning - Are you sure you want to delete this Settings? [No] [Yes]", Output);
        Assert.True(Active("continue1"));
        Assert.True(Active("newGame2") && !Active("continue2") && !Active("hardcore2"));
        // A deleted slot reads back with level 0, which switches its card to New Game and hides
        // the hardcore card.
        Assert.Equal(0, Saved(2)._level);

        // Reloading the menu shows that the slots tutorial was recorded as seen and is not shown a
        // second time.
        Run("load MainMenuScene", "frames 1", "alert No", "send slots FadeIn", "frames 20");
        Assert.False(Active("tutorialSlots"));
    }

    [Fact]
    public void StartingFromCardScalesTitleShowsLoadingAndLoadsUpgradeSceneForTheSlot()
    {
        // Pressing start on card 1 scales the title to 0 and opens the loading dialog. After 20
        // frames the menu is still loaded, and 15 more frames reach UpgradeScene.
        Run("load MainMenuScene", "frames 1", "alert No", "send slots FadeIn", "frames 20", "send start1 OnPressed", "frames 20");
        Assert.Equal(0f, Find("title").transform.localScale.x);
        Assert.Contains("[Etcetera] progress dialog: Loading...", Output);
        Assert.Equal("MainMenuScene", Application.loadedLevelName);
        Run("frames 15");
        Assert.Equal("UpgradeScene", Application.loadedLevelName);
        // The chosen slot and the scene it came from reach UpgradeScene as strings in
        // SceneChangeParameters, and UpgradeHelper reads the slot number back from there.
        Assert.Equal("1", SceneChangeParameters._parameters["playerSlot"]);
        Assert.Equal(1, UpgradeHelper.GetPlayerSlotSettings()._slotNr);
        Assert.Equal("MainMenuScene", SceneChangeParameters._parameters["fromScene"]);
    }

    [Fact]
    public void AdsShowWhatIsLoadedAndTheSkippableVideoIsLogged()
    {
        // The start-up interstitial appears on loading the menu, before any command is sent to the
        // ad objects.
        Run("load MainMenuScene", "frames 1", "alert No");
        Assert.Contains("[StartApp] interstitial shown", Output);
        Run("send appodeal showSkippableVideo");
        Assert.Contains("[Appodeal] shown SKIPPABLE_VIDEO", Output);
        Assert.Contains("[Facebook] app event SkippableVideoShown", Output);
        Run("send appodeal showInterstitialOrVideo");
        Assert.Contains("[Appodeal] shown INTERSTITIAL", Output);
    }

    [Fact]
    public void LevelmapStartSavesSelectionsAtIndexZeroAndEscapeQuits()
    {
        // Selection 7 is stored under index 0. Starting from the map keeps it and also writes a
        // special power under the same index.
        PlayerPrefs.SetInt("_selectedLevel0", 7);
        Run("load levelmap", "frames 1", "send select OnStart", "frames 1");
        Assert.Equal("testscene", Application.loadedLevelName);
        Assert.Equal(7, PlayerPrefs.GetInt("_selectedLevel0"));
        Assert.True(PlayerPrefs.HasKey("_selectedSpecialPower0"));
        // Escape on the map asks the host to quit instead of loading another scene.
        Run("load levelmap", "key Escape", "frames 1");
        Assert.True(HostDriver.QuitRequested);
    }

    [Fact]
    public void FacebookSignsInSharesForCoinsAndSignsOut()
    {
        Run("load MainMenuScene", "frames 1", "alert No", "send facebook FBSignin", "send facebook ShareApp", "send facebook FBSignout");
        Assert.Contains("[Log] Json decode Count 2", Output);
        Assert.Contains("[Facebook] app event FacebookLogin", Output);
        Assert.Contains("[Facebook] app event FBShare", Output);
        Assert.False(FB.IsLoggedIn);
        // Sharing credits 25 coins to slot 0, the slot used when no card was chosen.
        Assert.Equal(25, Saved(0)._coins);
    }

    [Fact]
    public void PlayGamesPromptSignsInThenShowsAchievementsAndLeaderboards()
    {
        // The "offline" command cuts the connection between the two leaderboard calls, so the
        // second call shows the toast instead of the UI.
        Run("load MainMenuScene", "frames 1", "alert Yes", "send achievements ShowAchievements", "send leaderboards ShowLeaderboards", "offline", "send leaderboards ShowLeaderboards");
        Assert.Contains("[Etcetera] alert: Google Play Game Services", Output);
        Assert.True(GPGS_Handler.Instance.isSignedIn);
        // The sign-in is remembered in prefs as LoggedInGPG = 1.
        Assert.Equal(1, PlayerPrefs.GetInt("LoggedInGPG"));
        Assert.Contains("[GPG] achievements UI", Output);
        Assert.Contains("[GPG] leaderboards UI", Output);
        Assert.Contains("[Etcetera] toast: You need to be online", Output);
    }

    [Fact]
    public void WelcomeBackReviewPromptAndShrinkingText()
    {
        // a second launch, the first one three hours ago
        PlayerPrefs.SetInt("EtceteraReviewLaunches", 1);
        // The first launch is stored in the sortable "s" format three hours back, and together
        // with one earlier launch this makes the review prompt appear on this load.
        PlayerPrefs.SetString("EtceteraReviewFirstLaunch", System.DateTime.UtcNow.AddHours(-3).ToString("s"));
        Run("load MainMenuScene", "frames 1", "alert No");
        Assert.Contains("[Log] minutes since last:", Output);
        // WelcomeBack stamps today's date in the current culture's short date format.
        Assert.Equal(System.DateTime.Today.ToShortDateString(), PlayerPrefs.GetString(WelcomeBack._WELCOMEBACKLASTLOGIN));
        Assert.Contains("[Etcetera] review prompt: Please review - Do you want to rate this game?", Output);
        // disableAds starts enlarged, above scale 2, and shrinks over 40 frames to between 0.9 and
        // 1.
        float start = Find("disableAds").transform.localScale.x;
        Run("frames 40");
        Assert.Equal("Disable Ads", Get<SpriteText>("disableAds").Text);
        Assert.True(start > 2f);
        Assert.InRange(Find("disableAds").transform.localScale.x, 0.9f, 1f);
    }

    // ---- the rules the jobs rest on ----

    [Fact]
    public void NoStartAdAfterAPurchase()
    {
        // With PURCHASE_DONE set, the ad request is still logged, but nothing reaches the StartApp
        // SDK's output, so a past purchase suppresses the start ad.
        PlayerPrefs.SetInt("PURCHASE_DONE", 1);
        Run("load MainMenuScene", "frames 1", "alert No");
        Assert.Contains("[Log] StartApp request Ad", Output);
        Assert.DoesNotContain("[StartApp]", Output);
    }
}

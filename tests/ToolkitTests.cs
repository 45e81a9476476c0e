/*
 * Exercises toolkit behaviours in the mainMenuScene, effects and flipbook scenes through host
 * commands, checking the log, on-screen labels, audio volumes, toggle frames, fades, transforms
 * and pooled copies. The constructor loads mainMenuScene, so every test starts there with debug
 * mode off unless it runs "debug on" and reloads. Timed checks are placed by frame count before,
 * during or after an effect ends.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

/// <summary>The toolkit's jobs, each run from its scene by the host's commands.</summary>
public class ToolkitTests : HostTest
{
    public ToolkitTests()
    {
        Run("load mainMenuScene");
    }

    /// <summary>
    /// Returns state and frame as "state/frame", so one string comparison covers both parts of a
    /// toggle button.
    /// </summary>
    private static string Toggle(string name)
    {
        UIStateToggleBtn toggle = Get<UIStateToggleBtn>(name);
        return toggle.StateNum + "/" + toggle.CurFrame;
    }

    [Fact]
    public void DebugOnLogsTheEventToConsoleAndOverlay()
    {
        // Debug mode is switched on before the reload so the scene starts with logging active. F12
        // then brings the info line onto the on-screen labels.
        Run("debug on", "load mainMenuScene", "key E", "frames 1", "key F12", "frames 1");
        Assert.Contains("[Log] Received: 99", Output);
        Assert.Contains("I: Received: 99", HostDriver.Labels);
    }

    [Fact]
    public void DebugOffLogsNothing()
    {
        // Without debug mode, the same keys and the music toggle leave both the log and the labels
        // empty.
        Run("key E", "frames 1", "key F12", "frames 1", "send volume OnMusicToggle");
        Assert.DoesNotContain("Received", Output);
        Assert.DoesNotContain("MusicToggle", Output);
        Assert.Empty(HostDriver.Labels);
    }

    [Fact]
    public void VolumeTogglesCycleFromSavedOffFadeTheMusicAndSave()
    {
        // Saved volumes of 0 make both toggles start in state 1, the off state.
        PlayerPrefs.SetFloat("_musicVolume", 0);
        PlayerPrefs.SetFloat("_soundVolume", 0);
        Run("load mainMenuScene");
        Assert.Equal("1/0", Toggle("musicToggle"));
        // Each press steps 0.2, 0.5, 1 and back to 0. The levels map to state 0 with frames 0 to
        // 2, and off maps to state 1. 61 frames let the music fade settle on the new level.
        float[] volumes = { 0.2f, 0.5f, 1f, 0f };
        string[] toggles = { "0/0", "0/1", "0/2", "1/0" };
        for (int i = 0; i < volumes.Length; i++)
        {
            Run("send volume OnMusicToggle", "send volume OnSoundToggle", "frames 61");
            Assert.Equal(volumes[i], Get<AudioSource>("music").volume, 3);
            Assert.Equal(volumes[i], PlayerPrefs.GetFloat("_musicVolume"));
            Assert.Equal(volumes[i], PlayerPrefs.GetFloat("_soundVolume"));
            Assert.Equal(toggles[i], Toggle("musicToggle"));
            Assert.Equal(toggles[i], Toggle("soundToggle"));
        }
    }

    [Fact]
    public void MenuFadesInThenOutAndDeactivates()
    {
        Assert.False(Find("menu").activeSelf);
        // After 8 of 16 frames the play button's alpha is near half. After 16 the fade is complete
        // and the menu stays active.
        Run("send menu FadeIn", "frames 8");
        Assert.InRange(Get<UIButton>("playButton").Color.a, 0.4f, 0.6f);
        Run("frames 8");
        Assert.Equal(1f, Get<SpriteText>("playText").Color.a);
        Assert.True(Find("menu").activeSelf);
        // Fading out takes the same 16 frames and then deactivates the menu.
        Run("send menu FadeOut", "frames 16");
        Assert.Equal(0f, Get<SpriteText>("title").Color.a);
        Assert.False(Find("menu").activeSelf);
    }

    [Fact]
    public void FpsTextShowsTheFrameRate()
    {
        // Three frames of 0.05 seconds give 20 frames per second. The number follows a
        // five-character prefix and is parsed with the invariant culture.
        HostDriver.Frames(3, 0.05f);
        Assert.Equal(20f, float.Parse(Get<SpriteText>("fps").Text.Substring(5), CultureInfo.InvariantCulture), 3);
    }

    [Fact]
    public void CloudsMoveAndWrapToTheLeft()
    {
        // The two ranges show one cloud still drifting and the other already wrapped to the far
        // left.
        Run("frames 30");
        Assert.InRange(Find("cloud1").transform.position.x, 4.9f, 10.1f);
        Assert.InRange(Find("cloud2").transform.position.x, -230f, -220f);
    }

    [Fact]
    public void DebugDisplayShowsOnScreenMessagesForOneFrameAndLogsByType()
    {
        // On-screen messages last one frame: present after the first frame and gone after the
        // next. Warnings and fatal errors go to the log with their type prefix.
        Run("send debugDisplay OnScreenMsg hello", "send debugDisplay LogWarning careful", "send debugDisplay LogFatalError broken", "frames 1");
        Assert.Contains("hello", HostDriver.Labels);
        Assert.Contains("[Warning] careful", Output);
        Assert.Contains("[Error] broken", Output);
        Run("frames 1");
        Assert.DoesNotContain("hello", HostDriver.Labels);
    }

    [Fact]
    public void EffectsDieFadeAndScaleOverTime()
    {
        // At 15 frames the fade-and-scale object is halfway: alpha 0.5, scale 1.5 and y -0.5. By
        // 31 frames it and the die-after-time object have destroyed themselves.
        Run("load effects", "frames 15");
        Assert.Equal(0.5f, Get<Renderer>("fadeOutAndScale").sharedMaterial.GetColor("_MainColor").a, 2);
        Assert.Equal(1.5f, Find("fadeOutAndScale").transform.localScale.x, 2);
        Assert.Equal(-0.5f, Find("fadeOutAndScale").transform.position.y, 2);
        Run("frames 16");
        Assert.Null(Find("dieAfterTime"));
        Assert.Null(Find("fadeOutAndScale"));
        Assert.InRange(Get<Renderer>("fadeAway").sharedMaterial.GetColor("_mainColor").a, 0.9f, 0.99f);
        // fadeAway fades slowly and ends deactivated rather than destroyed.
        Run("frames 60");
        Assert.False(Find("fadeAway").activeSelf);
    }

    [Fact]
    public void ScaleAxisToZeroShrinksOnlyAfterSceneEnd()
    {
        // The bar keeps full scale until OnSceneEnd. Sixteen frames later only its x axis has
        // reached 0.
        Run("load effects", "frames 5");
        Assert.Equal(Vector3.one, Find("bar").transform.localScale);
        Run("send bar OnSceneEnd", "frames 16");
        Assert.Equal(new Vector3(0, 1, 1), Find("bar").transform.localScale);
    }

    [Fact]
    public void TriggerMessagesReachTheChildAndOneShotSwitchesOff()
    {
        // trigger passes enter and exit to its child sound, which fades to the music volume on
        // enter and to 0 on exit within 31 frames. oneShot deactivates itself after its first
        // trigger, while trigger stays active.
        Run("load effects", "send trigger OnTriggerEnter", "send oneShot OnTriggerEnter", "frames 31");
        Assert.Equal(VolumeControllerBehaviour._musicVolume, Get<AudioSource>("sound").volume);
        Assert.True(Get<AudioSource>("sound").isPlaying);
        Assert.False(Find("oneShot").activeSelf);
        Run("send trigger OnTriggerEnter", "frames 31");
        Assert.Equal(VolumeControllerBehaviour._musicVolume, Get<AudioSource>("sound").volume);
        Run("send trigger OnTriggerExit", "frames 31");
        Assert.Equal(0f, Get<AudioSource>("sound").volume);
        Assert.True(Find("trigger").activeSelf);
    }

    [Fact]
    public void PoolCreatesRegisteredInactiveCopiesSharingTheMaterial()
    {
        Run("load effects");
        EchoPoolManager pool = Get<EchoPoolManager>("pool");
        // The pool fills at scene load with two distinct inactive clones of the bullet prefab, and
        // all of them use the prefab's material object itself.
        Assert.Equal(2, pool.echoObjectPool.Count);
        Assert.NotSame(pool.echoObjectPool[0], pool.echoObjectPool[1]);
        foreach (EchoGameObject copy in pool.echoObjectPool)
        {
            Assert.Equal("bullet(Clone)", copy.name);
            Assert.False(copy.gameObject.activeSelf);
            Assert.Same(pool.GameObjectPrefab.GetComponent<Renderer>().sharedMaterial, copy.GetComponent<Renderer>().sharedMaterial);
        }
    }

    [Fact]
    public void FlipbookMovesTheCameraPageByPage()
    {
        // Each page is 20 units of camera x, and one move completes within 61 frames. Halfway back
        // from page 40 the camera sits between pages, with z kept at 10.
        Run("load flipbook", "send flipbook Forward", "frames 61");
        Assert.Equal(20f, Camera.main.transform.position.x);
        Run("send flipbook Forward", "frames 61", "send flipbook Backwards", "frames 30");
        Assert.InRange(Camera.main.transform.position.x, 20.1f, 39.9f);
        Assert.Equal(10f, Camera.main.transform.position.z);
        Run("frames 31");
        Assert.Equal(20f, Camera.main.transform.position.x);
    }

    [Theory]
    [InlineData("key Escape")]
    [InlineData("send flipbook Backwards")]
    [InlineData("send flipbook Forward,send flipbook Forward,send flipbook Forward")]
    public void FlipbookLeavesToTheMainMenu(string commands)
    {
        Run("load flipbook");
        // Splitting on commas turns one data row into several commands. The rows are Escape, going
        // back from the first page, or three forward presses.
        Run(commands.Split(','));
        Run("frames 1");
        Assert.Equal("mainMenuScene", Application.loadedLevelName);
        Assert.Contains("[Etcetera] progress dialog: Loading...", Output);
    }
}

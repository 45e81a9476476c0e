/*
 * Checks rules that the toolkit's components keep, some on bare objects and some through the
 * host's commands. It covers timed interpolation, components obeying their enabled flag, and
 * logging that is deduplicated per logger type and silent outside debug mode. It also covers a
 * highscore table whose order and five-entry limit survive round trips through prefs, and the edge
 * case of a circle touching a rectangle.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>The rules that the toolkit's jobs rest on.</summary>
public class ToolkitRuleTests : HostTest
{
    [Theory]
    [InlineData(0f, 1f)]
    [InlineData(1f, 0.25f)]
    public void FaderReachesItsTargetInTimeAndStops(float from, float to)
    {
        Fader fader = new Fader();
        fader.SetTo(from);
        // Fading over 2 seconds and then updating by 1.5 leaves the value 75% of the way. From 0
        // to 1 that is 0.75, and from 1 to 0.25 it is 1 - 0.5625 = 0.4375.
        fader.FadeTo(to, 2);
        fader.Update(1.5f);
        Assert.True(fader.IsFading());
        Assert.Equal(from + 0.75f * (to - from), fader.GetValue(), 4);
        // One more second passes the 2-second span, and the value lands exactly on the target with
        // the fade stopped.
        fader.Update(1);
        Assert.False(fader.IsFading());
        Assert.Equal(to, fader.GetValue());
    }

    [Fact]
    public void TestEventReceiverGetsTheEventOnlyWhileEnabled()
    {
        Run("debug on", "load mainMenuScene");
        // Disabling the component alone must block the event while the key is pressed.
        Get<TestEventReceiver>("eventReceiver").enabled = false;
        Run("key E", "frames 1");
        Assert.DoesNotContain("Received", Output);
        Get<TestEventReceiver>("eventReceiver").enabled = true;
        Run("key E", "frames 1");
        // Exactly one match proves the press made while disabled was not queued and delivered
        // later.
        Assert.Single(Regex.Matches(Output, "Received: 99"));
    }

    [Fact]
    public void LoggerManagerKeepsOneLoggerPerTypeAndDropsAllOutsideDebug()
    {
        Run("debug on", "load mainMenuScene");
        // A second DebugConsoleLogger on a new object must not double the output, so each message
        // still appears once.
        new GameObject("second", typeof(DebugConsoleLogger));
        LoggerManager.Info("kept");
        Assert.Single(Regex.Matches(Output, "kept"));
        Run("debug off");
        LoggerManager.Info("dropped");
        LoggerManager.Warning("dropped");
        LoggerManager.Error("dropped {0}", "x");
        Assert.DoesNotContain("dropped", Output);
    }

    [Fact]
    public void LocalHighscoreKeepsOrderThroughPrefsAndRefusesScoresBelowAFullTable()
    {
        // Each entry goes through a fresh table loaded from and saved to prefs. x5 arrives when
        // five entries fill the table and is below all of them, so it is refused. f40 is accepted
        // and pushes out c10.
        foreach (string entry in new[] { "a30", "b50", "c10", "d40", "e20", "x5", "f40" })
        {
            LocalHighscore table = new LocalHighscore();
            table.LoadHighscore("default");
            Assert.Equal(entry != "x5", table.AddEntry(entry, int.Parse(entry.Substring(1))));
            table.SaveHighscore("default");
        }
        LocalHighscore saved = new LocalHighscore();
        saved.LoadHighscore("default");
        // With equal points, the newer f40 ranks above the older d40.
        string[] order = { "b50", "f40", "d40", "a30", "e20" };
        for (int i = 0; i < order.Length; i++)
        {
            string name;
            int points;
            saved.GetEntry(i, out name, out points);
            Assert.Equal(order[i], name);
            Assert.Equal(int.Parse(name.Substring(1)), points);
        }
        string sixth;
        int none;
        saved.GetEntry(5, out sixth, out none);
        // A place past the stored entries reads as the name "-".
        Assert.Equal("-", sixth);
        // 15 is below the lowest kept score of 20, so the full table refuses it.
        Assert.False(saved.AddEntry("y15", 15));
    }

    [Theory]
    [InlineData(3f, false)]
    [InlineData(2.999f, true)]
    public void DistanceUtilCountsATouchingEdgeAsNoOverlap(float x, bool overlaps)
    {
        // A circle at x = 3 with radius 1 just touches the rectangle's right edge at x = 2, which
        // does not count as an overlap. Moving it 0.001 left does.
        Assert.Equal(overlaps, DistanceUtil.DoIntersectCircleRectangle(new Vector2(x, 1), 1, new Rect(0, 0, 2, 2)));
    }
}

/*
 * The tests pass host commands as strings to Run, then check the game through Get and Find on
 * scene objects and through the log lines collected in Output. Each achievement increment is
 * matched as a log line: the shared id prefix, a tier suffix, the amount added and the running
 * total. Counters sent in one load of teddy are checked against what that load reports and what
 * the next load reports. The demo test watches the drawn connection lines, the labels of spawned
 * objects, the bars' x scale and the fade of one bar's material colour.
 */
using GooglePlayGames;
using UnityEngine;
using Xunit;

/// <summary>Job 12 in teddy, job 14's demo part, and the achievement rules they rest on.</summary>
public class AchievementDemoTests : HostTest
{
    private const string Increment = "[GPG] increment CgkIx-WSpKoFEAIQ";

    [Fact]
    public void TeddyCountersAddToTotalsReportTruncatedIncrementsAndSendHitsOnNextLoad()
    {
        // LollipopsEarned 37.8 is kept whole in the counter but reported as +37 to each of three
        // tiers, while the two TeddyHit sends add up to 7.5 in the counter.
        Run("load teddy", "send AchievementsLeaderBoards LollipopsEarned 37.8",
            "send AchievementsLeaderBoards TeddyHit 3", "send AchievementsLeaderBoards TeddyHit 4.5");
        AchievementsLeaderBoards counters = Get<AchievementsLeaderBoards>("AchievementsLeaderBoards");
        Assert.Equal(37.8, counters._LollipopsEarned);
        Assert.Equal(7.5, counters._TeddyHit);
        foreach (string tier in new[] { "Ag", "Aw", "BA" })
        {
            Assert.Contains(Increment + tier + " +37 (total 37)", Output);
        }
        Assert.Contains("[GPG] score CgkIx-WSpKoFEAIQAQ 37", Output);
        // Hits are not reported in the load that counts them, so no +7 increment may appear yet.
        Assert.DoesNotContain("NA +7", Output);

        // The second load reports the 7.5 hits truncated to 7, as an increment and as a score;
        // afterwards TeddyHitAndroid reads zero, and Instance is still the same object as before
        // the reload.
        Run("load teddy");
        Assert.Contains(Increment + "NA +7 (total 7)", Output);
        Assert.Contains("[GPG] score CgkIx-WSpKoFEAIQJw 7", Output);
        Assert.Equal(0, counters.TeddyHitAndroid);
        Assert.Same(counters, AchievementsLeaderBoards.Instance);
    }

    // The mended MaxP mapping: ...QQA is MaxP5, so completing it stops only that tier.
    [Fact]
    public void CompletedTiersAreSkippedOpenOnesIncremented()
    {
        // One tier is marked completed before the load, so MaxPotion 5 must raise only the other
        // two tiers by 5.
        PlayGamesPlatform.Instance.MarkCompleted("CgkIx-WSpKoFEAIQQA");
        Run("load teddy", "send AchievementsLeaderBoards MaxPotion 5");
        Assert.DoesNotContain(Increment + "QA", Output);
        Assert.Contains(Increment + "QQ +5", Output);
        Assert.Contains(Increment + "Qg +5", Output);
    }

    [Fact]
    public void InstanceWithoutSceneObjectAndLollipopsSpentThirdTierGetsTheTruncatedAmount()
    {
        // Instance is used here with no scene loaded at all, and 12.9 spent turns into +12 for
        // that tier.
        AchievementsLeaderBoards.Instance.LollipopsSpent(12.9);
        Assert.Contains(Increment + "Bw +12 (total 12)", Output);
    }

    [Fact]
    public void DemoDrawsConnectionPointsSpawnsExplosionsAndScalesAndFadesBars()
    {
        Run("load demo", "frames 1");
        Assert.Equal(1f, Find("minionBar").transform.localScale.x);
        // The click is followed by a frame before the bars are set, so the fireball and the two
        // explosions exist when the labels are checked; each SetPercentage 0.5 must halve that
        // bar's x scale.
        Run("click fireball", "frames 1",
            "send minionBar SetPercentage 0.5", "send progressBar SetPercentage 0.5", "frames 1");
        Assert.Contains("[Vectrosity] donebla (Continuous, Weld, width 15): (0, 0, 0) -> (50, 0, 0) -> (50, 50, 0) -> (100, 50, 0)", Output);
        Assert.Contains("(0, 100, 0) -> (100, 100, 0) -> (100, 140, 0) -> (200, 140, 0)", Output);
        Assert.Equal(new[] { "smallExplosion", "bigExplosion", "fireball" }, HostDriver.Labels);
        Assert.Equal(new Vector3(0, 2, 0), Find("fireball(Clone)").transform.position);
        Assert.Equal(0.5f, Find("progressBar").transform.localScale.x);
        Assert.Equal(0.5f, Find("minionBar").transform.localScale.x);
        Material bar = Get<Renderer>("minionBar").sharedMaterial;
        // Right after the sends the bar's alpha is just below full, and 27 more frames must take
        // it to zero or below.
        Assert.InRange(bar.GetColor("_Color").a, 0.9f, 1f);
        Run("frames 27");
        Assert.True(bar.GetColor("_Color").a <= 0);
    }
}

/*
 * Runs the highscore, purchase-logging and event-logging jobs against a local GameServer, with
 * WWW_REDIRECT sending the game's web requests to its loopback port. The constructor starts the
 * server on port 0 so the system picks a free port. It also resets HighscoreBehaviour's static
 * pending action, name and score, so a score posted by one test cannot carry into the next. Two
 * tests bypass GameServer with a raw TcpListener: one never answers, and one replies once through
 * Answer with a hand-written HTTP response.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

// The game's server jobs against the server stand-in, started on a free loopback port for each test.
public class ServerTests : HostTest
{
    private readonly GameServer _server = new GameServer();

    public ServerTests()
    {
        // Start(0) returns the bound port, and the redirect must name it before any scene sends a
        // request.
        Environment.SetEnvironmentVariable("WWW_REDIRECT", "127.0.0.1:" + _server.Start(0));
        HighscoreBehaviour._action = 0;
        HighscoreBehaviour._nameToAdd = string.Empty;
        HighscoreBehaviour._scoreToAdd = string.Empty;
    }

    public override void Dispose()
    {
        // Stop also runs after the server-down test, which has already stopped the server itself.
        _server.Stop();
        base.Dispose();
    }

    [Fact]
    public void PostedScoreIsAcceptedSavedLocallyAndListed()
    {
        // Each score gets 90 frames for its post before the next command.
        Run("score Bob 900", "frames 90", "score Ann 500", "frames 90");
        // The logged line shows the request with the hash the game appends, followed by the
        // server's status and reply.
        Assert.Contains("addscore.php?name=Ann&score=500&hash=c22b61cd4a963419ff5781e810ceba8e -> 200 score added", Output);
        // The local table under prefs key "default" is saved as JSON, highest points first.
        Assert.Equal("[{\"_name\":\"Bob\",\"_points\":900},{\"_name\":\"Ann\",\"_points\":500}]", PlayerPrefs.GetString("default"));
        Assert.Equal("Ann", Text("name2"));
        Run("send Highscore OnAllTime");
        // After the last entry, empty places render as "-".
        Assert.Equal("1. Bob 900 2. Ann 500 -", Text("place1", "name1", "score1", "place2", "name2", "score2", "place3"));
        Assert.True(Find("bestMatch").activeSelf);
        Run("send Highscore OnLocal");
        // On the local tab the posted entry's name is white, unlike its yellow mark in the match
        // view.
        Assert.Equal(Color.white, Get<SpriteText>("name2").Color);
    }

    [Fact]
    public void MatchViewShowsTheRanksAroundThePostedEntryAndMarksIt()
    {
        // Five entries from 900 down to 500 leave the 550 entry ranked fifth once it is posted.
        foreach (int points in new[] { 900, 800, 700, 600, 500 })
        {
            Run("score P" + points + " " + points, "frames 90");
        }
        Run("score Ann 550", "frames 90", "send Highscore OnWeekly");
        // The weekly match view is a five-row window around the posted entry: ranks 2 to 6, with
        // rank 5 in row 4 marked yellow.
        Assert.Equal("2. 3. 4. 5. 6.", Text("place1", "place2", "place3", "place4", "place5"));
        Assert.Equal("Ann", Text("name4"));
        Assert.Equal(Color.yellow, Get<SpriteText>("name4").Color);
        Assert.Equal(Color.white, Get<SpriteText>("name3").Color);
        // Toggling best match replaces the window with the top of the list and labels it Best.
        Run("send Highscore OnToggleBestMatch");
        Assert.Equal("1. P900 Best", Text("place1", "name1", "bestMatchText"));
    }

    [Fact]
    public void ServerDownShowsTheErrorAndStillTheLocalList()
    {
        // Stopping the server first makes every request fail, while the local save still works.
        _server.Stop();
        Run("score Ann 500", "frames 90");
        Assert.Equal("Ann", Text("name1"));
        Run("send Highscore OnAllTime", "frames 1");
        Assert.Contains("Error loading scores", HostDriver.Labels);
        // A failed load empties the online rows instead of keeping the local ones.
        Assert.Equal(string.Empty, Text("name1"));
        Run("send Highscore OnLocal");
        Assert.Equal("Ann", Text("name1"));
        Run("key Escape", "frames 1");
        Assert.Equal("mainMenuScene", Application.loadedLevelName);
    }

    [Fact]
    public void LocalTabShowsTheSavedListWhileTheServerIsSlow()
    {
        PlayerPrefs.SetString("default", "[{\"_name\":\"Bob\",\"_points\":900}]");
        // This listener accepts no connection and sends no reply, so the scene's online request is
        // still pending after one frame. The local tab must already show the saved list by then.
        TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
        silent.Start();
        Environment.SetEnvironmentVariable("WWW_REDIRECT", "127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port);
        Run("load highscoreScene", "frames 1");
        silent.Stop();
        Assert.Equal("1. Bob 900 -", Text("place1", "name1", "score1", "name2"));
    }

    [Fact]
    public void HighscoreGetScoresReadsTheListsOfTheServer()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        Environment.SetEnvironmentVariable("WWW_REDIRECT", "127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
        string n = Environment.NewLine;
        // The body holds six entries, each followed by a blank line. GetScores runs its request
        // against this listener and comes back with a single entry each: 700 for EVER and the
        // second name for WEEKLY_MIDDLE.
        Task.Run(() => Answer(listener, "Ann;score:900" + n + n + "Bob;score:800" + n + n + "Cid;score:700" + n + n
            + "Ann;score:900" + n + n + "Bob;score:800" + n + n + "Cid;score:700" + n));
        Dictionary<HighscoreType, List<HighscoreSetting>> scores = new Highscore().GetScores("Ann", 900);
        Assert.Equal("700", Assert.Single(scores[HighscoreType.EVER])._score);
        Assert.Equal("Bob", Assert.Single(scores[HighscoreType.WEEKLY_MIDDLE])._name);
    }

    // Answers one request with that body, as a server of Highscore's format would.
    private static void Answer(TcpListener listener, string body)
    {
        // Serves exactly one connection. It drops the request headers up to the blank line, writes
        // the response with Content-Length and Connection: close, and closes the client. The
        // listener is then stopped, so a second request finds no server.
        using (TcpClient client = listener.AcceptTcpClient())
        {
            StreamReader reader = new StreamReader(client.GetStream());
            while (reader.ReadLine() != string.Empty)
            {
            }
            using (StreamWriter writer = new StreamWriter(client.GetStream()))
            {
                writer.Write("HTTP/1.1 200 OK\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n" + body);
            }
        }
        listener.Stop();
    }

    [Fact]
    public void PurchaseIsLoggedWithItsHash()
    {
        // LogEvent is called directly, and 90 frames let the upload reach the server, which
        // records exactly one payment with its product id.
        LogBuyManager.LogEvent("GPA.1", "com.dino", "coins_100", "1700000000", "sig");
        Run("frames 90");
        Assert.Equal("coins_100", Assert.Single(_server.Payments)["productId"]);
        Assert.Contains("[Log] Logging done", Output);
    }

    [Fact]
    public void LevelEventReachesTheServer()
    {
        Run("load testscene", "frames 5", "send player GameWon", "frames 90");
        // The event arrives as a query string with the action URL-encoded, so spaces become "+".
        Assert.Contains(_server.Events, e => e.StartsWith("/dinodefender/logEvents.php?game=DinoDefender&level=info&action=Game+Won"));
    }
}

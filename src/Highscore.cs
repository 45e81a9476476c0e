/*
 * Fetches high score text from a web address, parses it into lists keyed by HighscoreType, and
 * builds MD5 hashes for score submissions. GetScores drives the GetWebsite coroutine by hand with
 * MoveNext and sleeps the calling thread between steps. It therefore blocks until the download
 * finishes and the text is in _siteContent. The text is split into blocks separated by blank
 * lines, and each line into a name and a score. PostScore hashes the name, score and secretKey
 * with CalculateMD5 and logs the result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using UnityEngine;

/// <summary>
/// One parsed high score entry; every value is kept as a string.
/// </summary>
public class HighscoreSetting
{
    public string _position;

    public string _name;

    public string _score;
}

public class Highscore
{
    public string secretKey = "YOUR_SECRET_KEY"; // Edit this value and make sure it's the same as the one stored on the server
    public string addScoreUrl = "http://scores.example/game/addscore.php?"; // be sure to add a ? to your url
    public string getScoreUrl = "http://scores.example/game/display.php";

    /// <summary>
    /// Filled by GetWebsite and read by GetScores and PostScore; a failed request leaves its
    /// previous text in place.
    /// </summary>
    string _siteContent = string.Empty;

    #region site content
    private IEnumerator GetWebsite(string highscoreURL)
    {
        WWW hs_get = new WWW(highscoreURL);
        // Polls every 0.2 s until the download completes.
        while (!hs_get.isDone)
        {
            yield return new WaitForSeconds(0.2f);
        }
        if (hs_get.error != null)
        {
            LoggerManager.Error("There was an error getting the high score: " + hs_get.error);
        }
        else
        {
            _siteContent = hs_get.text;
        }

        CallMeWhenFinished();
    }

    private void CallMeWhenFinished()
    {
        LoggerManager.Error("Data loading finished");
    }
    #endregion

    public void PostScore(string name, int score)
    {
        // The score is appended in its default string form, so name "a" with score 5 hashes "a5"
        // followed by the key.
        string hash = Highscore.CalculateMD5(name + score + secretKey);

        // Lowercased because CalculateMD5 returns uppercase hex.
        hash = hash.ToLower();

        LoggerManager.Info("hash: " + hash);

        LoggerManager.Info("posted highscore: " + _siteContent);
    }

    public Dictionary<HighscoreType, List<HighscoreSetting>> GetScores(string name, int score)
    {
        LoggerManager.Info("GetScores");

        IEnumerator _request = GetWebsite(getScoreUrl);
        // Each MoveNext runs the coroutine to its next yield, so the loop ends only after
        // GetWebsite has stored the text and returned.
        while (_request.MoveNext())
        {
            System.Threading.Thread.Sleep(200); // the 0.2 s that GetWebsite waits between checks
        }

        string _website = _siteContent;

        // With no content, callers get null instead of empty lists.
        if (_website.Equals(string.Empty))
        {
            return null;
        }

        Dictionary<HighscoreType, List<HighscoreSetting>> _retVal = new Dictionary<HighscoreType, List<HighscoreSetting>>();

        // LOCAL is created but nothing here fills it, so it is always empty.
        _retVal[HighscoreType.LOCAL] = new List<HighscoreSetting>();

        _retVal[HighscoreType.TODAY] = new List<HighscoreSetting>();
        _retVal[HighscoreType.WEEKLY] = new List<HighscoreSetting>();
        _retVal[HighscoreType.EVER] = new List<HighscoreSetting>();

        _retVal[HighscoreType.TODAY_MIDDLE] = new List<HighscoreSetting>();
        _retVal[HighscoreType.WEEKLY_MIDDLE] = new List<HighscoreSetting>();
        _retVal[HighscoreType.EVER_MIDDLE] = new List<HighscoreSetting>();

        // Blocks are separated by an empty line; Environment.NewLine decides whether that means
        // two CR LF pairs or two LF characters.
        string[] _lists = _website.Split(new string[] { Environment.NewLine + Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        // Only the first six blocks are read, in the fixed order TODAY, WEEKLY, EVER,
        // TODAY_MIDDLE, WEEKLY_MIDDLE, EVER_MIDDLE.
        for (int i = 0; i < 6; ++i)
        {
            string _list = _lists[i];
            string[] _highscore = _list.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            for (int j = 0; j < _highscore.Length; ++j)
            {
                HighscoreSetting _set = new HighscoreSetting();
                // A line such as "player;score:120" gives _name "player" and _score "120";
                // _position is left unset.
                string[] _setting = _highscore[j].Split(new string[] { ";score:" }, StringSplitOptions.None);
                _set._name = _setting[0];
                _set._score = _setting[1];

                if (i == 0)
                {
                    _retVal[HighscoreType.TODAY].Add(_set);
                }
                else if (i == 1)
                {
                    _retVal[HighscoreType.WEEKLY].Add(_set);
                }
                else if (i == 2)
                {
                    _retVal[HighscoreType.EVER].Add(_set);
                }
                else if (i == 3)
                {
                    _retVal[HighscoreType.TODAY_MIDDLE].Add(_set);
                }
                else if (i == 4)
                {
                    _retVal[HighscoreType.WEEKLY_MIDDLE].Add(_set);
                }
                else if (i == 5)
                {
                    _retVal[HighscoreType.EVER_MIDDLE].Add(_set);
                }
            }
        }

        return _retVal;
    }

    public static string CalculateMD5(string Input, System.Text.Encoding UseEncoding)
    {
        MD5CryptoServiceProvider _provider = new MD5CryptoServiceProvider();

        Byte[] _inputBytes = UseEncoding.GetBytes(Input);

        _inputBytes = _provider.ComputeHash(_inputBytes);

        // BitConverter gives uppercase hex pairs joined by dashes, such as "0A-1B", and removing
        // the dashes leaves 32 hex characters for an MD5 hash.
        return BitConverter.ToString(_inputBytes).Replace("-", string.Empty);
    }

    public static string CalculateMD5(string Input)
    {
        // Uses the platform default encoding, so names outside ASCII can hash differently on
        // different systems.
        return Highscore.CalculateMD5(Input, System.Text.Encoding.Default);
    }
}

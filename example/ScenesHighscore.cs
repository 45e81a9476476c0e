using UnityEngine;

// The highscore scene: HighscoreBehaviour on `Highscore` with its tab texts, the best/match button and five rows
// of place, name and score texts. `score NAME POINTS` plays the end screen that posts a score and loads it.
public static partial class Scenes
{
    static void RegisterHighscore()
    {
        HostDriver.RegisterScene("highscoreScene", Highscore);
    }

    static void Highscore()
    {
        HighscoreBehaviour highscore = Make<HighscoreBehaviour>("Highscore", null);
        GameObject go = highscore.gameObject;
        highscore._buttonDaily = Text("daily", go);
        highscore._buttonWeekly = Text("weekly", go);
        highscore._buttonEver = Text("ever", go);
        highscore._buttonLocal = Text("local", go);
        highscore._buttonBestMatch = Make("bestMatch", go);
        highscore._buttonMathHighscore = Text("bestMatchText", highscore._buttonBestMatch);
        highscore._textPlaces = new SpriteText[5];
        highscore._textNames = new SpriteText[5];
        highscore._textScores = new SpriteText[5];
        for (int i = 0; i < 5; i++)
        {
            highscore._textPlaces[i] = Text("place" + (i + 1), go);
            highscore._textNames[i] = Text("name" + (i + 1), go);
            highscore._textScores[i] = Text("score" + (i + 1), go);
        }
        highscore._skin = new GUISkin();
    }
}

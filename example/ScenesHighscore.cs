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
        HighscoreBehaviour highscore = Make("Highscore", null, typeof(HighscoreBehaviour)).GetComponent<HighscoreBehaviour>();
        highscore._buttonDaily = HighscoreText("daily", highscore.gameObject, "Daily");
        highscore._buttonWeekly = HighscoreText("weekly", highscore.gameObject, "Weekly");
        highscore._buttonEver = HighscoreText("ever", highscore.gameObject, "Ever");
        highscore._buttonLocal = HighscoreText("local", highscore.gameObject, "Local");
        highscore._buttonBestMatch = Make("bestMatch", highscore.gameObject, typeof(UIButton));
        highscore._buttonMathHighscore = HighscoreText("bestMatchText", highscore._buttonBestMatch, "Match");
        highscore._textPlaces = new SpriteText[5];
        highscore._textNames = new SpriteText[5];
        highscore._textScores = new SpriteText[5];
        for (int i = 0; i < 5; i++)
        {
            highscore._textPlaces[i] = HighscoreText("place" + (i + 1), highscore.gameObject, string.Empty);
            highscore._textNames[i] = HighscoreText("name" + (i + 1), highscore.gameObject, string.Empty);
            highscore._textScores[i] = HighscoreText("score" + (i + 1), highscore.gameObject, string.Empty);
        }
        highscore._skin = new GUISkin();
    }

    static SpriteText HighscoreText(string name, GameObject parent, string text)
    {
        SpriteText sprite = Make(name, parent, typeof(SpriteText)).GetComponent<SpriteText>();
        sprite.Text = text;
        return sprite;
    }
}

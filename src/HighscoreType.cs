/// <summary>
/// The highscore lists: local, the server's best per period and the server's lists around a score.
/// </summary>
public enum HighscoreType
{
    LOCAL,
    TODAY,
    WEEKLY,
    EVER,
    TODAY_MIDDLE,
    WEEKLY_MIDDLE,
    EVER_MIDDLE
}

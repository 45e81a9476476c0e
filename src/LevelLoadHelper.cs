/// <summary>
/// Carries across scenes whether the level being played is a replay of the previous one.
/// </summary>
public static class LevelLoadHelper
{
	public static bool _playPreviousLevel;
}

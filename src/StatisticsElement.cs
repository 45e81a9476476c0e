/// <summary>
/// The lifetime totals of all levels played.
/// </summary>
public class StatisticsElement
{
	public int enemiesKilled;

	public int bossesKilled;

	public int gunFired;

	public int critHits;

	public int specialsUsed;

	public int levelsSucceeded;

	public int levelsFailed;

	public int totalCoins;

	public int totalCrystals;
}

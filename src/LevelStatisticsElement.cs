/// <summary>
/// One level's statistics, saved by LevelStatistics.
/// </summary>
public class LevelStatisticsElement
{
	public int _level;

	public int _kills;

	public int _killsBosses;

	public int _bullets;

	public int _crit;

	public int _specials;

	public int _kills_bonus_coins;

	public double _life;

	public double _startlife;

	public bool _hasKilledSomething;
}

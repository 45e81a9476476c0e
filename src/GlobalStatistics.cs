using LitJson;
using UnityEngine;

/// <summary>
/// Lifetime totals over all levels, kept in PlayerPrefs by SaveStatistics.
/// </summary>
public class GlobalStatistics : MonobehaviourSingleton<GlobalStatistics>
{
	private const string PrefsKey = "GlobalStatistics";

	private StatisticsElement _element;

	public int getEnemyKilled()
	{
		return this.GetStatisticsElement().enemiesKilled;
	}

	public void incLevelSuccess()
	{
		this.GetStatisticsElement().levelsSucceeded++;
	}

	public void incLevelFailed()
	{
		this.GetStatisticsElement().levelsFailed++;
	}

	public void SaveStatistics()
	{
		PlayerPrefs.SetString(PrefsKey, JsonMapper.ToJson(this.GetStatisticsElement()));
	}

	/// <summary>
	/// The totals, read from PlayerPrefs on first use in a scene.
	/// </summary>
	public StatisticsElement GetStatisticsElement()
	{
		if (this._element == null)
		{
			this._element = JsonMapper.ToObject<StatisticsElement>(PlayerPrefs.GetString(PrefsKey, "{}"));
		}
		return this._element;
	}
}

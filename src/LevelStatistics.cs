using LitJson;
using UnityEngine;

/// <summary>
/// The statistics of the level being played. SaveStatistics keeps them in PlayerPrefs, where
/// StatisticsScene reads them back.
/// </summary>
public class LevelStatistics : MonobehaviourSingleton<LevelStatistics>
{
	private const string PrefsKey = "LevelStatistics";

	private LevelStatisticsElement _element;

	public void Reset()
	{
		this._element = new LevelStatisticsElement();
	}

	public void SetLevel(int level)
	{
		this.GetLevelStatisticsElement()._level = level;
	}

	public void SetLife(float life)
	{
		this.GetLevelStatisticsElement()._life = life;
	}

	public void SetLifeinit(float life)
	{
		this.GetLevelStatisticsElement()._startlife = life;
	}

	public void SetHasKilledSomething(bool killed)
	{
		this.GetLevelStatisticsElement()._hasKilledSomething = killed;
	}

	public void SaveStatistics()
	{
		PlayerPrefs.SetString(PrefsKey, JsonMapper.ToJson(this.GetLevelStatisticsElement()));
	}

	/// <summary>
	/// The statistics of this level, or in a new scene the ones saved last.
	/// </summary>
	public LevelStatisticsElement GetLevelStatisticsElement()
	{
		if (this._element == null)
		{
			this._element = JsonMapper.ToObject<LevelStatisticsElement>(PlayerPrefs.GetString(PrefsKey, "{}"));
		}
		return this._element;
	}
}

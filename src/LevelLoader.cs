using UnityEngine;

/// <summary>
/// The level scene: the bunker, the spell slots, the level music and the pause state.
/// </summary>
public class LevelLoader : MonobehaviourSingleton<LevelLoader>
{
	public GameObject _car;

	public GameObject[] _spellSlots;

	public GameObject _levelMusic;

	private bool _paused;

	public override void Awake()
	{
		base.Awake();
		// A level started on an empty slot is the first level.
		if (UpgradeHelper.GetPlayerSlotSettings()._level == 0)
		{
			UpgradeHelper.GetPlayerSlotSettings()._level = 1;
		}
	}

	public GameObject getCar()
	{
		return this._car;
	}

	public GameObject[] GetSpellSlots()
	{
		return this._spellSlots;
	}

	public GameObject GetCurLevelMusicObject()
	{
		return this._levelMusic;
	}

	/// <summary>
	/// Keeps the state and pauses or resumes the level music. Time.timeScale stays as it is, so the
	/// end-of-level coroutines still count their WaitForSeconds down.
	/// </summary>
	public void pauseGame(bool pause)
	{
		this._paused = pause;
		// SoundManagerBehaviour destroys the music when the level ends.
		if (this._levelMusic != null)
		{
			if (pause)
			{
				this._levelMusic.GetComponent<AudioSource>().Pause();
			}
			else
			{
				this._levelMusic.GetComponent<AudioSource>().UnPause();
			}
		}
	}

	public bool IsPaused()
	{
		return this._paused;
	}
}

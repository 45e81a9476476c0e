/// <summary>
/// Gives the one LevelsSettings, built in code on first use: 80 levels, all played in testscene.
/// </summary>
public static class GoogleLevelManager
{
	private const int LEVEL_COUNT = 80;
	private static LevelsSettings _settings;

	public static LevelsSettings GetLevelSettings()
	{
		if (_settings == null)
		{
			_settings = new LevelsSettings();
			for (int i = 0; i < LEVEL_COUNT; i++)
				_settings._levelSettings.Add("testscene");
		}
		return _settings;
	}
}

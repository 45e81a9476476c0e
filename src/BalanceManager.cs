/// <summary>
/// Gives the one BalanceSettings, built in code on first use.
/// </summary>
public static class BalanceManager
{
	private static BalanceSettings _settings;

	public static BalanceSettings GetBalanceSettings()
	{
		if (_settings == null)
			_settings = new BalanceSettings();
		return _settings;
	}
}

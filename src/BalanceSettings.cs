/// <summary>
/// The game's balance numbers.
/// </summary>
public class BalanceSettings
{
	public UpgradesBalance _upgrades = new UpgradesBalance();
}

/// <summary>
/// Debug overrides of the spell unlock levels: a ones unlock a spell (SPELLn_AVAIL), b ones its
/// second item (SPELLn_PROTON). All off in the game.
/// </summary>
public static class DebugUnlocker
{
	public static bool _unlockSpell1a = false;
	public static bool _unlockSpell2a = false;
	public static bool _unlockSpell3a = false;
	public static bool _unlockSpell1b = false;
	public static bool _unlockSpell2b = false;
	public static bool _unlockSpell3b = false;
}

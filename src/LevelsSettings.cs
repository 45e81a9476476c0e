using System.Collections.Generic;

/// <summary>
/// The game's levels in play order; callers read how many there are.
/// </summary>
public class LevelsSettings
{
	public List<string> _levelSettings = new List<string>();
}

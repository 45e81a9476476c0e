using System.Collections.Generic;
using Facebook.Unity;

/// <summary>
/// Logs game events as Facebook app events named by their action.
/// </summary>
public class Facebook_Events
{
	public static readonly Facebook_Events Instance = new Facebook_Events();

	public void LogEvent(string game, string level, string action, string label, string value)
	{
		FB.LogAppEvent(action, null, new Dictionary<string, object> { { "game", game }, { "level", level }, { "label", label }, { "value", value } });
	}
}

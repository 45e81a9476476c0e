using UnityEngine;

/// <summary>
/// Sends game events to the game's server as GET requests, beside LogBuyBehaviour's purchase log.
/// </summary>
public static class RemoteEventLogger
{
	private const string EventUrl = "http://payments.example/dinodefender/logEvents.php";

	public static void LogEvent(string game, string level, string action, string label, string id)
	{
		// The request runs by itself; nothing waits for its answer.
		new WWW(EventUrl + "?game=" + WWW.EscapeURL(game) + "&level=" + WWW.EscapeURL(level) + "&action=" + WWW.EscapeURL(action) + "&label=" + WWW.EscapeURL(label) + "&id=" + WWW.EscapeURL(id));
	}
}

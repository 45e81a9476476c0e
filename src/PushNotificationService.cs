using UnityEngine;

/// <summary>
/// Remembers in PlayerPrefs that the player signed in to Google Play Games.
/// </summary>
public static class PushNotificationService
{
	public static void MyPermissionLoggedInGPG()
	{
		PlayerPrefs.SetInt("LoggedInGPG", 1);
	}
}

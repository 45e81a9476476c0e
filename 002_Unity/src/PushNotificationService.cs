using UnityEngine;

/// <summary>
/// Remembers in PlayerPrefs what the player allowed.
/// </summary>
public static class PushNotificationService
{
	public static void MyPermissionLoggedInGPG()
	{
		PlayerPrefs.SetInt("LoggedInGPG", 1);
	}
}

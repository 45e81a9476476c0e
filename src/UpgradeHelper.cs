/*
 * Resolves the current player save slot from the scene-change parameters and passes reads and
 * saves on to the scene's settings manager.
 */
using UnityEngine;

public static class UpgradeHelper
{
	public static PlayerSlotSettings GetPlayerSlotSettings()
	{
		// The slot defaults to 0 when no "playerSlot" parameter was passed; the stored value is
		// parsed from a string, so "2" gives slot 2.
		int slot = 0;
		if(SceneChangeParameters._parameters.ContainsKey("playerSlot"))
    	{
    		slot = int.Parse(SceneChangeParameters._parameters["playerSlot"] as string);
		}
		
		// The scene is searched on every call, so the manager must be present in the loaded scene.
		PlayerSettingsManagerBehaviour settingsManager = Object.FindObjectOfType(typeof(PlayerSettingsManagerBehaviour)) as PlayerSettingsManagerBehaviour;
		if(settingsManager == null)
			LoggerManager.Error("Need PlayerSettingsManagerBehaviour in Scene!");
		return settingsManager.GetSlot(slot);
	}
	
	public static void SaveSlot()
	{
		int slot = 0;
		if(SceneChangeParameters._parameters.ContainsKey("playerSlot"))
    	{
    		slot = int.Parse(SceneChangeParameters._parameters["playerSlot"] as string);
		}
		
		PlayerSettingsManagerBehaviour settingsManager = Object.FindObjectOfType(typeof(PlayerSettingsManagerBehaviour)) as PlayerSettingsManagerBehaviour;
		if(settingsManager == null)
			LoggerManager.Error("Need PlayerSettingsManagerBehaviour in Scene!");
		settingsManager.SaveSlot(slot);
	}
}

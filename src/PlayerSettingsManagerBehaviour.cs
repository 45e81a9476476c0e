using UnityEngine;
using System.Collections.Generic;
using LitJson;

/// <summary>
/// Keeps the save slots, each as JSON in PlayerPrefs under "PLAYERSLOT_" + its number. A slot is
/// read once per manager, so every caller in the scene edits the same settings.
/// </summary>
public class PlayerSettingsManagerBehaviour : MonoBehaviour
{
	private const string SLOT_KEY = "PLAYERSLOT_";
	private Dictionary<int, PlayerSlotSettings> _slots = new Dictionary<int, PlayerSlotSettings>();

	/// <summary>
	/// A slot never saved comes back empty (level 0).
	/// </summary>
	public PlayerSlotSettings GetSlot(int slotNr)
	{
		if (!_slots.ContainsKey(slotNr))
		{
			PlayerSlotSettings settings = JsonMapper.ToObject<PlayerSlotSettings>(PlayerPrefs.GetString(SLOT_KEY + slotNr, "{}"));
			settings._slotNr = slotNr;
			_slots[slotNr] = settings;
		}
		return _slots[slotNr];
	}

	public void SaveSlot(int slotNr)
	{
		PlayerPrefs.SetString(SLOT_KEY + slotNr, JsonMapper.ToJson(GetSlot(slotNr)));
		PlayerPrefs.Save();
	}

	/// <summary>
	/// The slot becomes empty and is saved that way.
	/// </summary>
	public void DeleteSlot(int slotNr)
	{
		_slots.Remove(slotNr);
		PlayerPrefs.DeleteKey(SLOT_KEY + slotNr);
		SaveSlot(slotNr);
	}
}

/*
 * Plays the HUD icon animation for the special item the player has chosen. The animation index is
 * the enum's base value plus the selected index from the player slot settings. For example, GAS
 * with _selectedPoison 1 plays animation 3.
 */
using UnityEngine;

public class HudChosenSpecialBehaviour : MonoBehaviour {
	public enum SpecialType {GRENADE = 0, GAS = 2, TAZER = 4};
	public SpecialType _specialType;
	private PackedSprite _sprite;
	
	// Use this for initialization
	private void Start () {
		_sprite = GetComponent<PackedSprite>();
		PlayerSlotSettings playerSlotSettings = UpgradeHelper.GetPlayerSlotSettings();

		switch(_specialType) {
		case SpecialType.GRENADE:
			_sprite.PlayAnim((int)_specialType + playerSlotSettings._selectedGrenade);
			break;
		case SpecialType.GAS:
			_sprite.PlayAnim((int)_specialType + playerSlotSettings._selectedPoison);
			break;
		case SpecialType.TAZER:
			_sprite.PlayAnim((int)_specialType + playerSlotSettings._selectedTazer);
			break;
		}
	}
}

/*
 * Stores and reads back the player's current selections as PlayerPrefs integers, with _saveIndex
 * added to the end of each key. Ten values go into ten keys for each index. readSelects must run
 * with the same _saveIndex as the matching saveSelects to get those values back.
 */
using UnityEngine;

public static class SavedProgress {
	/// <summary>
	/// Appended to every key, so each index keeps its own set of values. With index 1, the first
	/// weapon key becomes "_selectedWeapon01".
	/// </summary>
	public static int _saveIndex = 1;

	public static void saveSelects(int selectedLevel, int selectedCar, 
		int selectedWeapon0, int selectedWeapon1, int selectedWeapon2, 
		int selectedWeaponFireRate, int selectedWeaponFirePower, int selectedWeaponFireRepulsion,
		int selectedSpecialQuantity, int selectedSpecialPower) {

		PlayerPrefs.SetInt("_selectedLevel" + _saveIndex, selectedLevel);
		
		PlayerPrefs.SetInt("_selectedCar" + _saveIndex, selectedCar);
		
		PlayerPrefs.SetInt("_selectedWeapon0" + _saveIndex, selectedWeapon0);
		PlayerPrefs.SetInt("_selectedWeapon1" + _saveIndex, selectedWeapon1);
		PlayerPrefs.SetInt("_selectedWeapon2" + _saveIndex, selectedWeapon2);
		
		PlayerPrefs.SetInt("_selectedWeaponFireRate" + _saveIndex, selectedWeaponFireRate);
		PlayerPrefs.SetInt("_selectedWeaponFirePower" + _saveIndex, selectedWeaponFirePower);
		PlayerPrefs.SetInt("_selectedWeaponFireRepulsion" + _saveIndex, selectedWeaponFireRepulsion);
		
		PlayerPrefs.SetInt("_selectedSpecialQuantity" + _saveIndex, selectedSpecialQuantity);
		PlayerPrefs.SetInt("_selectedSpecialPower" + _saveIndex, selectedSpecialPower);
		// Writes the new values to storage right away, rather than waiting for the application to
		// quit.
		PlayerPrefs.Save();
	}

	public static void readSelects(out int selectedLevel, out int selectedCar, 
		out int selectedWeapon0, out int selectedWeapon1, out int selectedWeapon2, 
		out int selectedWeaponFireRate, out int selectedWeaponFirePower, out int selectedWeaponFireRepulsion,
		out int selectedSpecialQuantity, out int selectedSpecialPower) {

		// A missing key reads as 0, so an index that was never saved returns all zeros.
		selectedLevel = PlayerPrefs.HasKey("_selectedLevel" + _saveIndex) ? PlayerPrefs.GetInt("_selectedLevel" + _saveIndex) : 0;
		
		selectedCar = PlayerPrefs.HasKey("_selectedCar" + _saveIndex) ? PlayerPrefs.GetInt("_selectedCar" + _saveIndex) : 0;

		selectedWeapon0 = PlayerPrefs.HasKey("_selectedWeapon0" + _saveIndex) ? PlayerPrefs.GetInt("_selectedWeapon0" + _saveIndex) : 0;
		selectedWeapon1 = PlayerPrefs.HasKey("_selectedWeapon1" + _saveIndex) ? PlayerPrefs.GetInt("_selectedWeapon1" + _saveIndex) : 0;
		selectedWeapon2 = PlayerPrefs.HasKey("_selectedWeapon2" + _saveIndex) ? PlayerPrefs.GetInt("_selectedWeapon2" + _saveIndex) : 0;

		selectedWeaponFireRate = PlayerPrefs.HasKey("_selectedWeaponFireRate" + _saveIndex) ? PlayerPrefs.GetInt("_selectedWeaponFireRate" + _saveIndex) : 0;
		selectedWeaponFirePower = PlayerPrefs.HasKey("_selectedWeaponFirePower" + _saveIndex) ? PlayerPrefs.GetInt("_selectedWeaponFirePower" + _saveIndex) : 0;
		selectedWeaponFireRepulsion = PlayerPrefs.HasKey("_selectedWeaponFireRepulsion" + _saveIndex) ? PlayerPrefs.GetInt("_selectedWeaponFireRepulsion" + _saveIndex) : 0;

		selectedSpecialQuantity = PlayerPrefs.HasKey("_selectedSpecialQuantity" + _saveIndex) ? PlayerPrefs.GetInt("_selectedSpecialQuantity" + _saveIndex) : 0;
		selectedSpecialPower = PlayerPrefs.HasKey("_selectedSpecialPower" + _saveIndex) ? PlayerPrefs.GetInt("_selectedSpecialPower" + _saveIndex) : 0;
	}
}

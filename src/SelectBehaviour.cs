/*
 * Holds the player's level, car, weapon and special selections between scene start and launch.
 * Start reads them from SavedProgress after setting the save index to 0, and OnStart writes the
 * same values back before loading the play scene.
 */
using UnityEngine;

public class SelectBehaviour : MonoBehaviour {
	private int _selectedLevel;
	private int _selectedCar;
    private int _selectedWeapon0;
    private int _selectedWeapon1;
    private int _selectedWeapon2;
    private int _selectedWeaponFireRate;
    private int _selectedWeaponFirePower;
    private int _selectedWeaponFireRepulsion;
    private int _selectedSpecialQuantity;
    private int _selectedSpecialPower;



	// Use this for initialization
	void Start () {
        SavedProgress._saveIndex = 0;
        SavedProgress.readSelects(out _selectedLevel, out _selectedCar,
                                  out _selectedWeapon0, out _selectedWeapon1, out _selectedWeapon2,
                                  out _selectedWeaponFireRate, out _selectedWeaponFirePower, out _selectedWeaponFireRepulsion,
                                  out _selectedSpecialQuantity, out _selectedSpecialPower);
	}

	// Update is called once per frame
	void Update () {
        // On Android the back key arrives as Escape, so pressing it quits the application.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
        if (Input.GetKeyDown(KeyCode.Mouse0))
        {
            LoggerManager.Info("mouse Clicked");
        }
	}

	public void OnStart(){
        // Nothing in this class changes the selections, so this writes back exactly what Start
        // read.
        SavedProgress.saveSelects(_selectedLevel, _selectedCar,
                                  _selectedWeapon0, _selectedWeapon1, _selectedWeapon2,
                                  _selectedWeaponFireRate, _selectedWeaponFirePower, _selectedWeaponFireRepulsion,
                                  _selectedSpecialQuantity, _selectedSpecialPower);
		// The indicator is shown before LoadLevel so that it is visible while "testscene" loads.
		LoadingIndicatorHelper.ShowIndicator (string.Empty,"Loading...");
		Application.LoadLevel ("testscene");
	}
}

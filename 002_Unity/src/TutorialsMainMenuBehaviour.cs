using UnityEngine;

/// <summary>
/// The main menu's tutorial hints, shown the first time the slots page opens only.
/// </summary>
public class TutorialsMainMenuBehaviour : MonoBehaviour
{
	private const string TUTORIALS_SHOWN = "TUTORIALS_MAINMENU_SHOWN";
	public GameObject[] _tutorials;

	public void InitTutorials()
	{
		bool firstTime = PlayerPrefs.GetInt(TUTORIALS_SHOWN, 0) == 0;
		foreach (GameObject tutorial in _tutorials)
		{
			tutorial.SetActive(firstTime);
		}
		PlayerPrefs.SetInt(TUTORIALS_SHOWN, 1);
		PlayerPrefs.Save();
	}
}

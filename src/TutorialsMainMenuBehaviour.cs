using UnityEngine;

/// <summary>
/// The main menu's tutorial hints, shown on the first menu visit only. The slots page calls
/// InitTutorials on every show (several times while it fades in), so the answer is read once.
/// </summary>
public class TutorialsMainMenuBehaviour : MonoBehaviour
{
	private const string TUTORIALS_SHOWN = "TUTORIALS_MAINMENU_SHOWN";
	public GameObject[] _tutorials;
	private bool _read;
	private bool _firstTime;

	public void InitTutorials()
	{
		if (!_read)
		{
			_read = true;
			_firstTime = PlayerPrefs.GetInt(TUTORIALS_SHOWN, 0) == 0;
		}
		foreach (GameObject tutorial in _tutorials)
		{
			tutorial.SetActive(_firstTime);
		}
		PlayerPrefs.SetInt(TUTORIALS_SHOWN, 1);
		PlayerPrefs.Save();
	}
}

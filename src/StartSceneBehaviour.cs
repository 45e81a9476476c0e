/*
 * Menu button handlers. One starts a configured scene through MenuManagerBehaviour and tags the
 * current scene as its origin; two open achievements and leaderboards through GPGS_Handler.
 */
using UnityEngine;
using System.Collections.Generic;

public class StartSceneBehaviour : MonoBehaviour {
	public string  _scene;
	
	public List<LevelChangeParameters> _parameters;
	
	public void OnPressed()
	{
        Debug.Log("OnPress Button");
		MenuManagerBehaviour menuBehaviour = (MenuManagerBehaviour)FindObjectOfType(typeof(MenuManagerBehaviour));
		// The origin entry is appended to the serialized list itself before the list is passed on.
		_parameters.Add(new LevelChangeParameters(LevelChangeParameters.FROMSCENE,Application.loadedLevelName));
		menuBehaviour.StartScene(_scene,_parameters);
	}

    public void ShowAchievements()
    {
        GPGS_Handler.Instance.ShowAchievements();
    }

    public void ShowLeaderboards()
    {
        GPGS_Handler.Instance.ShowLeaderboards();
    }
}

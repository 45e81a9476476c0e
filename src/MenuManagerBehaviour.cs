using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Changes scene from the menus: hands the parameters on, lets the scene's end behaviours play,
/// then loads the scene.
/// </summary>
public class MenuManagerBehaviour : MonoBehaviour
{
	public float _waitBeforeSceneLoad = 1f;

	/// <summary>
	/// The parameters go into SceneChangeParameters (keys already there are overwritten), where
	/// the next scene reads them, e.g. "playerSlot".
	/// </summary>
	public void StartScene(string scene, List<LevelChangeParameters> parameters)
	{
		foreach (LevelChangeParameters parameter in parameters)
		{
			SceneChangeParameters._parameters[parameter._key] = parameter._value;
		}
		foreach (DoSomethingOnEndSceneBehaviour behaviour in FindObjectsOfType(typeof(DoSomethingOnEndSceneBehaviour)))
		{
			behaviour.OnSceneEnd();
		}
		LoadingIndicatorHelper.ShowIndicator(string.Empty, "Loading...");
		StartCoroutine(DoLoadScene(scene));
	}

	private IEnumerator DoLoadScene(string scene)
	{
		yield return new WaitForSeconds(_waitBeforeSceneLoad);
		Application.LoadLevel(scene);
	}
}

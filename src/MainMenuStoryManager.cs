using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Holds back the unlock effects of the upgrade buttons until the screen has settled.
/// </summary>
public class MainMenuStoryManager : MonoBehaviour
{
	public float _waitBeforeUnlockEffect = 1f;
	private List<UpgradePropertyBehaviour> _registered = new List<UpgradePropertyBehaviour>();

	/// <summary>
	/// A button registered again before its effect played is not queued twice.
	/// </summary>
	public void RegisterPlayUnlockEffect(UpgradePropertyBehaviour button)
	{
		if (_registered.Contains(button))
			return;
		_registered.Add(button);
		StartCoroutine(DoPlayUnlockEffect(button));
	}

	private IEnumerator DoPlayUnlockEffect(UpgradePropertyBehaviour button)
	{
		yield return new WaitForSeconds(_waitBeforeUnlockEffect);
		button.PlayUnlockEffect();
	}
}

using UnityEngine;

/// <summary>
/// A short message on this object's SpriteText; the object hides itself once the show time is
/// over (at once when nothing was shown).
/// </summary>
public class AlertTextBehaviour : MonoBehaviour
{
	public float _showTime = 3f;
	private float _timeLeft;

	public void ShowText(string text)
	{
		gameObject.SetActive(true);
		GetComponent<SpriteText>().Text = text;
		_timeLeft = _showTime;
	}

	public void Update()
	{
		_timeLeft -= Time.deltaTime;
		if (_timeLeft <= 0)
		{
			gameObject.SetActive(false);
		}
	}
}

/*
 * Samples device acceleration on each Update, keeping the raw value and a smoothed one.
 */
using UnityEngine;

public class PhoneInput
{
	private Vector3 _lastInput;

	private Vector3 _smoothedInput;

	private float _secondsBuffer = 0.05f;

	public Vector3 GetSmoothedInput()
	{
		return this._smoothedInput;
	}

	public Vector3 GetLastInput()
	{
		return this._lastInput;
	}

	public void Update(float deltaTime)
	{
		this._lastInput = Input.acceleration;
		// Each call moves the smoothed value 5% of the way toward the new sample.
		this._smoothedInput = this._smoothedInput * (1f - this._secondsBuffer) + Input.acceleration * this._secondsBuffer;
	}
}

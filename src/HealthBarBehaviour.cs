/*
 * Shows a health fraction by scaling the object's x size from its starting scale. Any value below
 * full restarts a fade timer. On minion bars with fading on, Update uses that timer to fade the
 * material's alpha from full to nothing.
 */
using UnityEngine;

public class HealthBarBehaviour : MonoBehaviour {
	private float _percentage = 1;
	private Vector3 _startScale = Vector3.zero;
	private float _timer = 0;
	private float _fadeout = 0.9f;
	private Color _initCol;
	public bool _useFading = false;
	public bool _minionHealthBar = false;
	
	public void Awake() {
		_startScale = transform.localScale;

		// _startScale is captured first, so this call rescales. A call made before Awake only
		// stores the value.
		SetPercentage(_percentage);
		
		if(_useFading) _initCol = GetComponent<Renderer>().material.GetColor("_Color");
	}

	public void Update() {
		if(_minionHealthBar && _timer >= 0) {
			_timer -= Time.deltaTime;
			if(_useFading) GetComponent<Renderer>().material.SetColor("_Color", new Color(_initCol.r, _initCol.g, _initCol.b, (_timer / _fadeout)));
		}
	}
	
	public void SetPercentage(float percentage) {
		// Negative input is clamped to 0. Values above 1 are not capped.
		percentage = System.Math.Max(0, percentage);
		
		if(percentage < 1) {
			_timer = _fadeout;
		}
		
		if(_startScale == Vector3.zero) {
			_percentage = percentage;
		}
		else {
			_percentage = percentage;
			
			// With a starting x of 2, 0.5 gives 1. A value of 0 gives the 0.01 floor, which keeps
			// the scale from reaching zero.
			float x = Mathf.Max(0.01f, _percentage * _startScale.x);
			
			transform.localScale = new Vector3(x, _startScale.y, _startScale.z);
		}
	}
	
	public float GetPercentage() {
		return _percentage;
	}
}

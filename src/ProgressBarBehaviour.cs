/*
 * Scales the object's x size by a percentage of the scale it had in Awake.
 */
using UnityEngine;

public class ProgressBarBehaviour : MonoBehaviour {
	
	private float _percentage = 100;
	private Vector3 _startScale;
	

	
	// Use this for initialization

	public void Awake() {
		_startScale = transform.localScale;
		
		// _percentage starts at 100, so this 0 differs and takes effect, giving the 0.001 floor
		// width.
		SetPercentage(0);
	}
	
	public void Start () {
		
	}
	
	public void SetPercentage(float percentage) {


		if(percentage != _percentage) {
			_percentage = percentage;
			
			float x = Mathf.Max(0.001f, _percentage * _startScale.x);
			
			transform.localScale = new Vector3(x, _startScale.y, _startScale.z);
		}
	}
	
	public float GetPercentage() {
		return _percentage;
	}
}

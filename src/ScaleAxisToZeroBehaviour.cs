/*
 * After OnSceneEnd and a delay of _timeBeforeFadeout seconds, this shrinks the chosen axes of the
 * local scale from their captured size toward zero over _fadeTime.
 */
using UnityEngine;
public class ScaleAxisToZeroBehaviour : DoSomethingOnEndSceneBehaviour {
    
	public bool _applyXAxis = true;
    public bool _applyYAxis = false;
    public bool _applyZAxis = false;
    private Vector3 _startScale;
    public float _fadeTime = 0.5f;
    private Fader _fader = new Fader();
    public float _timeBeforeFadeout;
    private bool _running = false;
	
	public void Update () {
		if (!_running)
			return;
        
        // The delay is only counted down once running, and the fader is not advanced during it.
        if(_timeBeforeFadeout >0){
            _timeBeforeFadeout-= Time.deltaTime;
            return;
        }
        
        
        bool wasFading = _fader.IsFading();
        _fader.Update(Time.deltaTime);
        // Stops writing scale after the frame on which the fade ends.
        if(!wasFading)return;
        
        
        // Scale is always taken from the captured size: x 2 at fader 0.25 gives 0.5.
        Vector3 newScale = _startScale;
        
        if(_applyXAxis){
            newScale.x *= _fader.GetValue(); 
        }
        if(_applyYAxis){
            newScale.y *= _fader.GetValue(); 
        }
        if(_applyZAxis){
            newScale.z *= _fader.GetValue(); 
        }
        transform.localScale = newScale;
	}

    public override void OnSceneEnd() {
        base.OnSceneEnd();
        _running = true;
        _startScale = gameObject.transform.localScale;
        _fader.SetTo(1);
        _fader.FadeTo(0, _fadeTime);
    }
}

/*
 * Translates a text label once on start, then shrinks it from three times its size back toward its
 * original scale.
 */
using UnityEngine;

public class TranslateDisableads : MonoBehaviour {

    public SpriteText _text;

    private Vector3 _initScale;
    private float _scaleTime = 3;
    private float _timer = 1;
	// Use this for initialization
	void Start () {
        _text.Text = Language.Get(_text.Text);
        _initScale = _text.transform.localScale;
	}
	
	// Update is called once per frame
	void Update () {
        if (_timer < _scaleTime)
        {
            _timer += Time.deltaTime*2;
            // _timer starts at 1 and rises by twice the frame time until it passes 3, so the scale
            // goes from 3× down to about 1× in roughly one second.
            _text.transform.localScale = (_initScale * 3) / _timer;
        }
	}
}

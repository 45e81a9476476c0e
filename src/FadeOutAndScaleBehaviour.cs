/*
 * Fades an object's material alpha from 1 to 0 over _fadeTime while growing its scale and moving
 * it vertically, then destroys it once the fader stops fading.
 */
using UnityEngine;

public class FadeOutAndScaleBehaviour : MonoBehaviour
{
    public Fader _fader;

    public float _scalePerSec = 0.1f;

    public float _fadeTime = 1;

    /// <summary>
    /// Vertical speed in units per second; the default -1 moves the object downward.
    /// </summary>
    public float _upSpeed = -1;

    public string _colorName = "_MainColor";

    private void Awake()
    {
        _fader = new Fader();
        _fader.SetTo(1);
        _fader.FadeTo(0, _fadeTime);
    }

    // Update is called once per frame
    private void Update()
    {
        // The fader advances before the check, so in the frame where the fade finishes the object
        // is destroyed and its alpha is not set to zero.
        _fader.Update(Time.deltaTime);

        if (!_fader.IsFading())
        {
            gameObject.SetActive(false);
            DestroyImmediate(gameObject);
        }
        else
        {
            // setting the alpha
            Color _color = gameObject.GetComponent<Renderer>().material.GetColor(_colorName);
            _color.a = _fader.GetValue();

            gameObject.GetComponent<Renderer>().material.SetColor(_colorName, _color);

            // setting the scale
            Vector3 _scale = gameObject.transform.localScale;
            // Growth is the same on every axis; at 0.1 per second an object of scale 1 reaches 1.1
            // after one second.
            float _delta = _scalePerSec * Time.deltaTime;
            _scale += new Vector3(_delta, _delta, _delta);
            gameObject.transform.localScale = _scale;

            Vector3 _pos = gameObject.transform.position;
            _pos.y += Time.deltaTime * _upSpeed;
            gameObject.transform.position = _pos;
        }
    }
}

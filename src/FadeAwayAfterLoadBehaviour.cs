/*
 * Leaves an object's material untouched for _stayTime seconds, then fades its colour alpha
 * linearly to zero over _fadeTime and deactivates the object.
 */
using UnityEngine;

public class FadeAwayAfterLoadBehaviour : MonoBehaviour {
    
    public float _timer = 0;
       
    public float _stayTime = 1;
    public float _fadeTime = 2;

    public string _colorName = "_mainColor";
    
    private void Start()
    {
        // With _stayTime 1 and _fadeTime 2 the timer starts at 3, and alpha is untouched until it
        // drops to 2.
        _timer = _stayTime + _fadeTime;
	}
	
	// Update is called once per frame
	private void Update()
    {
        _timer -= Time.deltaTime;

        if (_timer <= 0)
        {
            gameObject.SetActive(false);
            return;
        }
        
        // fading
        if (_timer <= _fadeTime)
        {
            // At timer 1 the factor is 1 / 2 = 0.5.
            float _factor = _timer / _fadeTime;
            Color _color = gameObject.GetComponent<Renderer>().material.GetColor(_colorName);
            _color.a = _factor;

            gameObject.GetComponent<Renderer>().material.SetColor(_colorName, _color);
        }
	}
}

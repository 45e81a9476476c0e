using UnityEngine;

/// <summary>
/// A value moved linearly towards a target over a given time, one Update at a time.
/// </summary>
public class Fader {
    private float _value;
    private float _target;
    private float _speed;

    public void SetTo(float value) {
        _value = value;
        _target = value;
    }

    /// <summary>
    /// Starts from the current value.
    /// </summary>
    public void FadeTo(float target, float seconds) {
        _target = target;
        _speed = Mathf.Abs(target - _value) / seconds;
    }

    public void Update(float deltaTime) {
        if (_value < _target) {
            _value = Mathf.Min(_value + _speed * deltaTime, _target);
        } else if (_value > _target) {
            _value = Mathf.Max(_value - _speed * deltaTime, _target);
        }
    }

    public bool IsFading() {
        return _value != _target;
    }

    public float GetValue() {
        return _value;
    }

    /// <summary>
    /// The value eased by a sine quarter wave: 0 stays 0, 1 stays 1, the middle runs ahead.
    /// </summary>
    public float GetValueSin() {
        return Mathf.Sin(_value * Mathf.PI * 0.5f);
    }
}

/*
 * Moves a cloud right at a random constant speed and wraps it back to _minX once the next step
 * would pass _maxX.
 */
using UnityEngine;

public class CloudBehaviour : MonoBehaviour
{
    public float _minX = -230;
    public float _maxX = 200;

    public float _speedMin = 5;
    public float _speedMax = 10;
    private float _realSpeed = 1;

    // Use this for initialization
    public void Awake()
    {
        // Picked once per object, between _speedMin and _speedMax.
        _realSpeed = Random.Range(_speedMin, _speedMax);
    }
	
	// Update is called once per frame
	public void Update ()
    {
        float _distance = _realSpeed * Time.deltaTime;
        Vector3 _pos = gameObject.transform.position;
        // The overshoot is dropped, so the cloud lands exactly on _minX.
        if (_pos.x + _distance > _maxX)
        {
            _pos.x = _minX;
        }
        else
        {
            _pos.x += _distance;
        }
        gameObject.transform.position = _pos;
	}
}

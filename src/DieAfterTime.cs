/*
 * Counts _time down each frame and destroys its game object as soon as the time reaches zero.
 */
using UnityEngine;

public class DieAfterTime : MonoBehaviour {
    
    public float _time = 3;
        
    public void Update()
    {
        _time -= Time.deltaTime;
        if (_time <= 0)
        {
            DestroyImmediate(gameObject);
        }
    }
}

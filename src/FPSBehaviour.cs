/*
 * Shows a smoothed frame rate in a SpriteText on the same object.
 */
using UnityEngine;

public class FPSBehaviour : MonoBehaviour
{
    private SpriteText _text;

    /// <summary>
    /// A negative value means there is no sample yet, and the first frame seeds the average.
    /// </summary>
    private float _currentFrameTime = -1;

    public void Awake()
    {
        _text = GetComponent<SpriteText>();
    }

    public void Update()
    {
        if (_currentFrameTime < 0)
        {
            _currentFrameTime = Time.deltaTime;
        }
        else
        {
            // Exponential average that weights the new frame by 5%; an average of 0.02 s shows as
            // 50.
            _currentFrameTime = 0.95f * _currentFrameTime + 0.05f * Time.deltaTime;
        }

        _text.Text = "FPS: " + (1.0f / _currentFrameTime).ToString();
    }
}

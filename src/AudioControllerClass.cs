/*
 * Plays an AudioSource and ramps its volume through a Fader, capped by both _maxVolume and the
 * shared music volume in VolumeControllerBehaviour. Awake sets the starting volume. When
 * _fadeInOnStart is set, Start begins playback with a fade in. Update copies the fader value to
 * the source only while a fade runs, and FadeIn or FadeOut can restart or end a fade later.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class AudioControllerClass : MonoBehaviour
{
    private Fader _fader;
    public AudioSource _audioSource;

    public float _maxVolume = 0;
    public float _fadeTime = 2;
    public bool _fadeInOnStart = true;

    public void Awake()
    {
        _audioSource = gameObject.GetComponent<AudioSource>();
        _fader = new Fader();

        // initially off
        if (_fadeInOnStart)
        {
            _audioSource.volume = 0;
            _fader.SetTo(0);
        }
        // initial volume
        else
        {
            _audioSource.volume = VolumeControllerBehaviour._musicVolume;
        }
    }
    
    public void Start()
    {
        if (_fadeInOnStart)
        {
            _audioSource.volume = 0;
            _audioSource.Play();
            _fader.SetTo(0);
            // The target is the smaller of the two caps; with _maxVolume 0.8 and _musicVolume 0.5
            // the fade ends at 0.5.
            _fader.FadeTo(Mathf.Min(_maxVolume, VolumeControllerBehaviour._musicVolume), _fadeTime);
        }
    }

    public void Update()
    {
        // Once a fade ends the volume is no longer written, so it keeps the last faded value.
        if (_fader.IsFading())
        {
            _fader.Update(Time.deltaTime);
            _audioSource.volume = _fader.GetValue();
        }
    }

    public void FadeIn()
    {
        _fader.SetTo(0);
        _fader.FadeTo(Mathf.Min(_maxVolume, VolumeControllerBehaviour._musicVolume), _fadeTime);
        _audioSource.volume = 0;
        if (!_audioSource.isPlaying)
        {
            _audioSource.Play();
        }
    }

    public void FadeOut()
    {
        // Playback continues; only the volume is ramped down to zero.
        _fader.FadeTo(0, _fadeTime);
    }
}

/*
 * Keeps the shared music and sound volume levels, loads them from PlayerPrefs and shows them on
 * UIStateToggleBtn toggles. Each toggle handler steps its level through off, low, medium and full
 * and writes both values back to PlayerPrefs. It then calls SetButtons to redraw the toggles from
 * the stored levels. Music changes also fade the menu music in or out, and AudioControllerClass
 * reads _musicVolume as its fade cap.
 */
using UnityEngine;

public class VolumeControllerBehaviour : MonoBehaviour
{
    /// <summary>
    /// These are static, so every instance and AudioControllerClass share one value.
    /// </summary>
    public static float _musicVolume = 1.0f;
    public static float _soundVolume = 1.0f;
    
    public UIStateToggleBtn _musicToggle;
    public UIStateToggleBtn _soundToggle;
    public UIStateToggleBtn _CameraShakeToggle;

	public static float _VOLOFF = 0.0f;
    public static float _VOLLOW = 0.2f;
    public static float _VOLMED = 0.5f;
    public static float _VOLFULL = 1.0f;
	
	public string _sfxButtonClick = string.Empty;
	public AudioSource _buttonPressSound;
	
	
	public AudioControllerClass _menuMusic;
    // Use this for initialization
    public void Awake()
    {
        // Missing keys fall back to _VOLMED, and writing the values straight back makes sure both
        // keys exist afterwards.
        _musicVolume = PlayerPrefs.GetFloat("_musicVolume", VolumeControllerBehaviour._VOLMED);
        _soundVolume = PlayerPrefs.GetFloat("_soundVolume", VolumeControllerBehaviour._VOLMED);

        WriteToPrefs();
        
        SetButtons();
    }
	
	private void SetButtonFrame(UIStateToggleBtn btn, float vol)
    {
        // Frame 0 covers volumes up to 0.2, frame 1 up to 0.5 and frame 2 anything higher; 0.5
        // gives frame 1 and 1.0 gives frame 2.
        if (vol <= _VOLLOW)
        {
            btn.SetCurFrame(0);
        }
        else if (vol > _VOLLOW && vol <= _VOLMED)
        {
            btn.SetCurFrame(1);
        }
        else
        {
            btn.SetCurFrame(2);
        }
    }
    
    // is called initially
    private void SetButtons()
    {
        // State 1 is used only below _VOLLOW, so exactly 0.2 counts as on and shows frame 0.
        if (_musicVolume < _VOLLOW)
        { // off
            _musicToggle.SetState(1);
        }
        else
        { // on
            _musicToggle.SetState(0);
            SetButtonFrame(_musicToggle, _musicVolume);
        }

        // sfx
        if (_soundVolume < _VOLLOW) // off
        {
            _soundToggle.SetState(1);
        }
        else // on
        {
            _soundToggle.SetState(0);
            SetButtonFrame(_soundToggle, _soundVolume);
        }
    }
    
    private void WriteToPrefs()
    {
        PlayerPrefs.SetFloat("_musicVolume", _musicVolume);
        PlayerPrefs.SetFloat("_soundVolume", _soundVolume);
    }

    public void OnMusicToggle()
    {
        LoggerManager.Info("MusicToggle!");
        // Branch order matters because each test runs only after the lower ones failed, which
        // gives the cycle 0 -> 0.2 -> 0.5 -> 1.0 -> 0.
        if (_musicVolume <= _VOLOFF)
        {
            // off -> low
            _musicVolume = _VOLLOW;
            _menuMusic.FadeIn();
        }
        else if (_musicVolume <= _VOLLOW)
        {
            // low -> medium
            _musicVolume = _VOLMED;
            _menuMusic.FadeIn();
		}
        else if (_musicVolume <= _VOLMED)
        {
            // medium -> full
            _musicVolume = _VOLFULL;
            _menuMusic.FadeIn();
        }
        else if (_musicVolume <= _VOLFULL)
        {
            // full -> off
            _musicVolume = _VOLOFF;
            _menuMusic.FadeOut();
            _musicToggle.SetState(0);
        }
        else // fallback
        {
            // Values above _VOLFULL, such as a stored 1.5, are set to full.
            _musicVolume = _VOLFULL;
            _menuMusic.FadeIn();
            _musicToggle.SetState(3);
        }
               
        WriteToPrefs();
        // Redraws both toggles from the new values, so states set inside the branches above are
        // replaced.
        SetButtons();
    }
    
    public void OnSoundToggle()
    {
        // Same cycle as music but with no fade; a value above _VOLFULL matches no branch and stays
        // unchanged.
        if (_soundVolume <= _VOLOFF)
        {
            // off -> low
            _soundVolume = _VOLLOW;
        }
        else if (_soundVolume <= _VOLLOW)
        {
            // low -> medium
            _soundVolume = _VOLMED;
		} 
        else if (_soundVolume <= _VOLMED)
        {
            // medium -> full
            _soundVolume = _VOLFULL;
        }
        else if (_soundVolume <= _VOLFULL)
        {
            // full -> off
            _soundVolume = _VOLOFF;
        }
        
        WriteToPrefs();
        SetButtons();
    }

    public void OnCameraShakeToggle()
    {
    }
}

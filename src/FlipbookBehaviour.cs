/*
 * Moves the main camera between page objects. Forward and Backwards take the camera's current spot
 * as the start, set the neighbouring page as the target and restart the fader from 0 to 1. Each
 * frame, Update blends start and target by the fader value and adds _cameraOffet. Stepping past
 * either end, or pressing Escape, loads _goBackScene.
 */
using UnityEngine;

public class FlipbookBehaviour : MonoBehaviour {
    public GameObject[] _pages;
    protected int _currentPage;
    private Fader _fader;
    private Vector3 _currentPosition;
    private Vector3 _nextPosition;
    public string _goBackScene = "mainMenuScene";
    public float _moveSpeed = 2;
    public Vector3 _cameraOffet = new Vector3(0, 0, 10);

    void Awake() {
        _fader = new Fader();
        _currentPage = 0;
        // Needs at least one page; start and target both equal page 0, so the camera rests there
        // until the first step.
        transform.position = _pages[_currentPage].transform.position;
        _currentPosition = transform.position;
        _nextPosition = transform.position;
    }

    void Update() {
        if (Input.GetKeyDown(KeyCode.Escape)) {
            LoadingIndicatorHelper.ShowIndicator("", "Loading...");
            Application.LoadLevel(_goBackScene);
        }
        _fader.Update(Time.deltaTime);
        var fvalue = _fader.GetValueSin();
        // A fader value of 0 gives _currentPosition and 1 gives _nextPosition.
        var next = (1 - fvalue) * _currentPosition + fvalue * _nextPosition;
        Camera.main.transform.position = next + _cameraOffet;
    }

    public void Forward() {
        if (_currentPage + 1 < _pages.Length) {
            _currentPage++;
            _fader.SetTo(0);
            _fader.FadeTo(1, _moveSpeed);
            // Starting from the camera rather than the old page keeps a step taken mid-move from
            // jumping.
            _currentPosition = Camera.main.transform.position - _cameraOffet;
            _nextPosition = _pages[_currentPage].transform.position;
        } else {
            LoadingIndicatorHelper.ShowIndicator("", "Loading...");
            Application.LoadLevel(_goBackScene);
        }
    }

    public void Backwards() {
        if (_currentPage > 0) {
            _currentPage--;
            _fader.SetTo(0);
            _fader.FadeTo(1, _moveSpeed);
            _currentPosition = Camera.main.transform.position - _cameraOffet;
            _nextPosition = _pages[_currentPage].transform.position;
        } else {
            LoadingIndicatorHelper.ShowIndicator("", "Loading...");
            Application.LoadLevel(_goBackScene);
        }
    }
}

/*
 * Fades every UIButton and SpriteText on this object and its children as one group. Awake records
 * each element's starting alpha, zeroes the fader and hides the object. FadeIn or FadeOut starts
 * the shared fader, and Update rewrites every alpha from the recorded values while the fade runs.
 * When the fade ends, the object stays active if the fader finished above 0.5 and is deactivated
 * otherwise.
 */
using UnityEngine;
using System.Collections.Generic;

public class FadeAllMenuBehaviours : MonoBehaviour {
    /// <summary>
    /// Holds each element's original alpha; the indexer overwrites, so an element that is found
    /// twice is stored once.
    /// </summary>
    Dictionary<UIButton, float> _buttons = new Dictionary<UIButton, float>();
    Dictionary<SpriteText, float> _texts = new Dictionary<SpriteText, float>();
    Fader _fader = new Fader();
    public float _fadeTime = 0.5f;
    public bool _fadeOutOnStart = true;

    public virtual void Awake() {
        CollectElements(gameObject);
        _fader.SetTo(0);
        SetActive(false);

        SetColors();
    }

    void CollectElements(GameObject current) {
        var button = gameObject.GetComponent<UIButton>();
        var text = gameObject.GetComponent<SpriteText>();
        if (button != null) {
            _buttons[button] = button.Color.a;
        }
        if (text != null) {
            _texts[text] = text.Color.a;
        }
        var buttons = gameObject.GetComponentsInChildren<UIButton>();
        var texts = gameObject.GetComponentsInChildren<SpriteText>();
        foreach (var b in buttons) {
            _buttons[b] = b.Color.a;
        }
        foreach (var t in texts) {
            _texts[t] = t.Color.a;
        }
    }

    public virtual void Update() {
        bool wasFading = _fader.IsFading();
        _fader.Update(Time.deltaTime);
        // This is read before the fader advances so that the frame on which the fade finishes
        // still writes the final colours.
        if (wasFading) {
            SetColors();
            if (!_fader.IsFading()) {
                if (_fader.GetValue() > 0.5f) {
                    SetActive(true);
                } else {
                    SetActive(false);
                }
            }
        }
    }
    
	protected virtual void SetActive(bool active){
	 	gameObject.SetActive(active);   
	}

    private void SetColors() {
        foreach (var pair in _buttons) {
            var color = pair.Key.Color;
            // Alpha is scaled from the recorded value, not the current one, so values never
            // compound: 0.8 at fader 0.5 gives 0.4.
            color.a = pair.Value * _fader.GetValue();
            pair.Key.SetColor(color);
        }

        foreach (var pair in _texts) {
            var color = pair.Key.Color;
            color.a = pair.Value * _fader.GetValue();
            pair.Key.SetColor(color);
        }
    }

    public void FadeIn() {
        if (_fader.IsFading())
            return;
        // Activation comes first because an inactive object gets no Update calls to drive the
        // fade.
        SetActive(true);
        _fader.FadeTo(1, _fadeTime);
        SetActive(true);
    }

    /// <summary>
    /// Ignored while a fade runs; Update deactivates the object once the fader ends at or below
    /// 0.5.
    /// </summary>
    public void FadeOut() {
        if (_fader.IsFading())
            return;
        _fader.FadeTo(0, _fadeTime);
    }
}

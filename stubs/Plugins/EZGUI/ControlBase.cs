// Stand-in for EZGUI (not the real SDK): what its tappable controls share: a state number, the
// enabled switch and the input delegate that a tap reaches.
using UnityEngine;

public abstract class ControlBase : MonoBehaviour
{
    public bool controlIsEnabled = true;
    protected int _state;
    protected bool _hidden;
    private EZInputDelegate _inputDelegate;

    public int StateNum { get { return _state; } }

    public virtual void SetState(int stateNum)
    {
        _state = stateNum;
    }

    public void SetInputDelegate(EZInputDelegate del)
    {
        _inputDelegate = del;
    }

    // Host only: a finger taps the control. Only an enabled, shown control on an active object reacts.
    public void Tap()
    {
        if (!controlIsEnabled || _hidden || !gameObject.activeInHierarchy || _inputDelegate == null)
            return;
        POINTER_INFO ptr = new POINTER_INFO();
        ptr.evt = POINTER_INFO.INPUT_EVENT.TAP;
        _inputDelegate(ref ptr);
    }
}

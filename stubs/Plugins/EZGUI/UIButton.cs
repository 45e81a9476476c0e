// Stand-in for EZGUI (not the real SDK): a button with a colour, a control state and a hidden flag.
using UnityEngine;

public class UIButton : ControlBase
{
    // State 3 is the disabled look (WeaponUpgradeInfoBehaviour sets it as SetState(3)).
    public enum CONTROL_STATE { NORMAL, DISABLED = 3 }

    public Color Color = Color.white;

    // Host only: whether Hide(true) hid the button.
    public bool IsHidden { get { return _hidden; } }

    public void SetColor(Color color)
    {
        Color = color;
    }

    public void Hide(bool hide)
    {
        _hidden = hide;
    }

    // DISABLED also stops taps; any other state lets them through again.
    public void SetControlState(CONTROL_STATE state)
    {
        SetState((int)state);
        controlIsEnabled = state != CONTROL_STATE.DISABLED;
    }
}

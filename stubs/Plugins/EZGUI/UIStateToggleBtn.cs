// Stand-in for EZGUI (not the real SDK): a button that shows one of several states, each an
// animation of frames.
public class UIStateToggleBtn : ControlBase
{
    private int _curFrame;

    // Host only: the frame shown within the current state.
    public int CurFrame { get { return _curFrame; } }

    // A new state shows from its first frame.
    public override void SetState(int stateNum)
    {
        base.SetState(stateNum);
        _curFrame = 0;
    }

    public void SetToggleState(int stateNum)
    {
        SetState(stateNum);
    }

    public void SetCurFrame(int frame)
    {
        _curFrame = frame;
    }
}

// Stand-in for EZGUI (not the real SDK): the pointer data that a control hands to its input delegate.

public struct POINTER_INFO
{
    public enum INPUT_EVENT { TAP }

    public INPUT_EVENT evt;
}

// A control's input delegate, called with each pointer event on the control.
public delegate void EZInputDelegate(ref POINTER_INFO ptr);

// Stand-in for Prime31 Etcetera for Android (not the real plugin): the events of the native alert.
using System;

public static class EtceteraAndroidManager
{
    public static event Action<string> alertButtonClickedEvent;
    public static event Action alertCancelledEvent;

    internal static void OnAlertButtonClicked(string buttonText)
    {
        if (alertButtonClickedEvent != null)
            alertButtonClickedEvent(buttonText);
    }

    internal static void OnAlertCancelled()
    {
        if (alertCancelledEvent != null)
            alertCancelledEvent();
    }
}

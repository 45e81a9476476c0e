// Stand-in for Prime31 Etcetera for Android (not the real plugin): the native toasts, progress
// dialog, review prompt and alerts, printed as [Etcetera] lines. An alert stays open until the host
// answers it (AnswerAlert / CancelAlert), which fires EtceteraAndroidManager's events.
using System;

public static class EtceteraAndroid
{
    private static bool _progressShown;
    private static bool _alertOpen;

    public static void showToast(string text, bool useShortDuration)
    {
        Console.WriteLine("[Etcetera] toast: " + text);
    }

    public static void showProgressDialog(string title, string message)
    {
        _progressShown = true;
        Console.WriteLine("[Etcetera] progress dialog: " + (string.IsNullOrEmpty(title) ? message : title + " - " + message));
    }

    public static void hideProgressDialog()
    {
        if (!_progressShown)
            return;
        _progressShown = false;
        Console.WriteLine("[Etcetera] progress dialog hidden");
    }

    public static void askForReview(int launchesUntilPrompt, int hoursUntilFirstPrompt, int hoursBetweenPrompts, string title, string message, bool isTest)
    {
        Console.WriteLine("[Etcetera] review prompt: " + title + " - " + message);
    }

    public static void showAlert(string title, string message, string positiveButton, string negativeButton)
    {
        _alertOpen = true;
        Console.WriteLine("[Etcetera] alert: " + title + " - " + message + " [" + positiveButton + "] [" + negativeButton + "]");
    }

    // Host only: the user presses the open alert's button with that text.
    public static void AnswerAlert(string buttonText)
    {
        if (!CloseAlert())
            return;
        EtceteraAndroidManager.OnAlertButtonClicked(buttonText);
    }

    // Host only: the user dismisses the open alert without a button.
    public static void CancelAlert()
    {
        if (!CloseAlert())
            return;
        EtceteraAndroidManager.OnAlertCancelled();
    }

    private static bool CloseAlert()
    {
        if (!_alertOpen)
        {
            Console.WriteLine("[Etcetera] no alert open");
            return false;
        }
        _alertOpen = false;
        return true;
    }
}

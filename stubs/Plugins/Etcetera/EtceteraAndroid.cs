// Stand-in for Prime31 Etcetera for Android (not the real plugin): the native toasts, progress dialog, review
// prompt (its launches and times kept in PlayerPrefs) and alerts, printed as [Etcetera] lines. An alert stays open
// until the host answers it (AnswerAlert / CancelAlert), which fires EtceteraAndroidManager's events.
using System;
using System.Globalization;
using UnityEngine;

public static class EtceteraAndroid
{
    private static bool _progressShown;
    private static bool _alertOpen;
    private const string ReviewLaunches = "EtceteraReviewLaunches";
    private const string ReviewFirstLaunch = "EtceteraReviewFirstLaunch";
    private const string ReviewLastPrompt = "EtceteraReviewLastPrompt";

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

    // Each call is a launch. The prompt comes once the launches reach launchesUntilPrompt and hoursUntilFirstPrompt
    // hours have passed since the first launch, then not before hoursBetweenPrompts hours after the last prompt.
    // The count and both times (UTC) are kept in PlayerPrefs, so they outlast a run, as on a device.
    public static void askForReview(int launchesUntilPrompt, int hoursUntilFirstPrompt, int hoursBetweenPrompts, string title, string message, bool isTest)
    {
        DateTime now = DateTime.UtcNow;
        int launches = PlayerPrefs.GetInt(ReviewLaunches) + 1;
        PlayerPrefs.SetInt(ReviewLaunches, launches);
        if (!PlayerPrefs.HasKey(ReviewFirstLaunch))
            PlayerPrefs.SetString(ReviewFirstLaunch, now.ToString("s"));
        if (launches < launchesUntilPrompt || now - Saved(ReviewFirstLaunch) < TimeSpan.FromHours(hoursUntilFirstPrompt)
            || (PlayerPrefs.HasKey(ReviewLastPrompt) && now - Saved(ReviewLastPrompt) < TimeSpan.FromHours(hoursBetweenPrompts)))
            return;
        PlayerPrefs.SetString(ReviewLastPrompt, now.ToString("s"));
        Console.WriteLine("[Etcetera] review prompt: " + title + " - " + message);
    }

    private static DateTime Saved(string key)
    {
        return DateTime.Parse(PlayerPrefs.GetString(key), CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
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

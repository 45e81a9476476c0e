/// <summary>
/// Shows and hides the native progress dialog, e.g. while a scene loads.
/// </summary>
public static class LoadingIndicatorHelper {

    public static void ShowIndicator(string title, string message) {
        EtceteraAndroid.showProgressDialog(title, message);
    }

    public static void HideIndicator() {
        EtceteraAndroid.hideProgressDialog();
    }
}

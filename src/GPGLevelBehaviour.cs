using UnityEngine;

public class GPGLevelBehaviour : MonoBehaviour
{
    public void OnStart()
    {
        OnEnable();
    }

    void OnEnable()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            EtceteraAndroid.showToast(Language.Get("You need to be online"), true);
        }

    }

    public static void PushLeaderboardSuccess(int dinos, int bosses, int bullets, int crit, int special, int progress, int eaten, int coins, int crystals)
    {
        if (!GPGS_Handler.Instance.isSignedIn)
        {
            return;
        }

        Debug.Log("\nLeaderboard\ndinos : " + dinos +
                  "\n bosses : " + bosses +
                  "\nbullets  :" + bullets +
                  "\ncrit  :" + crit +
                  "\nspecial  :" + special +
                  "\nprogress  :" + progress +
                  "\neaten  :" + eaten +
                  "\ncoins  :" + coins +
                  "\ncrystals  :" + crystals
        );

        Social.ReportScore(dinos, "YOUR_LEADERBOARD_DINOS_ID", (bool success) => {

        }); // dinos

        Social.ReportScore(bosses, "YOUR_LEADERBOARD_DINO_BOSSES_ID", (bool success) => {

        }); // bosses

        Social.ReportScore(bullets, "YOUR_LEADERBOARD_BULLETS_ID", (bool success) => {

        }); // bullets

        Social.ReportScore(crit, "YOUR_LEADERBOARD_CRIT_HITS_ID", (bool success) => {

        }); // crit hits

        Social.ReportScore(special, "YOUR_LEADERBOARD_SPECIALS_ID", (bool success) => {

        }); // specials

        Social.ReportScore(progress, "YOUR_LEADERBOARD_PROGRESS_ID", (bool success) => {

        }); // progress

        Social.ReportScore(eaten, "YOUR_LEADERBOARD_EATEN_ID", (bool success) => {

        }); // eaten

        Social.ReportScore(coins, "YOUR_LEADERBOARD_COINS_ID", (bool success) => {

        }); // Coins

        Social.ReportScore(crystals, "YOUR_LEADERBOARD_CRYSTALS_ID", (bool success) => {

        }); // crystals
    }

    public static void CheckSignedIn()
    {
        Debug.Log("Telrelia: GPGS CheckSignedIn() Called isSignedIn : " + GPGS_Handler.Instance.isSignedIn);
        if (!GPGS_Handler.Instance.isSignedIn && Application.internetReachability != NetworkReachability.NotReachable)
        {
            #if UNITY_ANDROID == true
            EtceteraAndroidManager.alertCancelledEvent += OnSignInCancelled;
            EtceteraAndroidManager.alertButtonClickedEvent += OnSignInDone;
            EtceteraAndroid.showAlert(Language.Get("Google Play Game Services"), Language.Get("Do you want to sign in to enable highscores and Trophies?"), Language.Get("Yes"), Language.Get("No"));
            #endif

        }
    }

    private static void OnSignInCancelled()
    {

        #if UNITY_ANDROID == true
        EtceteraAndroidManager.alertButtonClickedEvent -= OnSignInDone;
        EtceteraAndroidManager.alertCancelledEvent -= OnSignInCancelled;
        #endif
    }

    private static void OnSignInDone(string param)
    {
        
        #if UNITY_ANDROID == true
        EtceteraAndroidManager.alertButtonClickedEvent -= OnSignInDone;
        EtceteraAndroidManager.alertCancelledEvent -= OnSignInCancelled;
        #endif

        if (param == Language.Get("Yes"))
        {
            GPGS_Handler.Instance.SignIn();
            PushNotificationService.MyPermissionLoggedInGPG();
        }
    }
}

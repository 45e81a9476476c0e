/*
 * Handles Google Play Games sign-in, the achievement and leaderboard screens, and achievement
 * progress through a singleton that is created on first use and kept across scenes. Start
 * configures and activates the Play Games platform so that Unity's Social API routes to it, then
 * calls GPGLevelBehaviour.CheckSignedIn. isSignedIn is the shared state: SignIn sets it from the
 * authentication callback and Signout clears it. The UI and progress methods check this flag
 * before calling the platform. PushLevelSuccess turns one level's totals into increments on three
 * achievements per statistic.
 */
using UnityEngine;
using UnityEngine.UI;

using GooglePlayGames;
using UnityEngine.SocialPlatforms;

using GooglePlayGames.BasicApi;

public class GPGS_Handler : MonoBehaviour
{
    private static GPGS_Handler _instance;

    /// <summary>
    /// Public so other code can read it. It stays false until the Authenticate callback reports
    /// success, and Signout sets it back to false.
    /// </summary>
    public bool isSignedIn;

    /// <summary>
    /// AddComponent runs Awake immediately, and Awake assigns _instance, so the getter returns the
    /// component it just created.
    /// </summary>
    public static GPGS_Handler Instance
    {
        get
        {
            if (_instance == null)
            {
                GameObject go = new GameObject("GPGS_Handler");
                go.AddComponent<GPGS_Handler>();
                Debug.Log("new GPGS_Handler obj created");
            }
            return _instance;
        }
    }

    /// <summary>
    /// Keeps the first instance alive across scene loads and destroys the GameObject of any
    /// duplicate.
    /// </summary>
    void Awake()
    {
        if (_instance != null)
        {
            Destroy(gameObject);
        }
        else
        {
            _instance = this;
            DontDestroyOnLoad(this);
        }
    }

    /// <summary>
    /// The configuration is installed before Activate. Activate makes PlayGamesPlatform the
    /// implementation behind Unity's Social API, so Social calls made after this point reach Play
    /// Games. The builder here adds no options beyond the defaults.
    /// </summary>
    void Start()
    {
        Debug.Log("robin GPGS_Handler : inside Start");

        PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder().Build();
        PlayGamesPlatform.InitializeInstance(config);

        PlayGamesPlatform.DebugLogEnabled = true;
        PlayGamesPlatform.Activate();

        Debug.Log("robin GPGS_Handler : finish Start");
        GPGLevelBehaviour.CheckSignedIn();
    }

    /// <summary>
    /// Authentication is asynchronous: isSignedIn keeps its old value until the callback fires, so
    /// a check made right after SignIn returns does not yet see the result.
    /// </summary>
    public void SignIn()
    {
        Debug.Log("\nRobin GPGS:  inside SignIn");
        Social.localUser.Authenticate((bool success) =>
        {
            isSignedIn = success;
            Debug.Log("\nRobin GPGS:  Authenticate success :" + success);
        });
    }

    /// <summary>
    /// Clears the flag at once, without waiting on any result from the platform.
    /// </summary>
    public void Signout()
    {
        Debug.Log("Robin GPGS: Signout");
        PlayGamesPlatform.Instance.SignOut();
        isSignedIn = false;
    }

    /// <summary>
    /// The offline toast does not return early, so control still reaches the sign-in check. A
    /// signed-out user is sent to GPGLevelBehaviour.CheckSignedIn instead of seeing the
    /// achievements screen.
    /// </summary>
    public void ShowAchievements()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
            EtceteraAndroid.showToast(Language.Get("You need to be online"), true);
        Debug.Log("ShowAchievements");
        if (!isSignedIn)
        {
            GPGLevelBehaviour.CheckSignedIn();
        }
        else
            Social.ShowAchievementsUI();
    }

    /// <summary>
    /// Follows the same flow as ShowAchievements, except that the log is written before the
    /// reachability check.
    /// </summary>
    public void ShowLeaderboards()
    {
        Debug.Log("ShowLeaderboards");
        if (Application.internetReachability == NetworkReachability.NotReachable)
            EtceteraAndroid.showToast(Language.Get("You need to be online"), true);
        if (!isSignedIn)
        {
            GPGLevelBehaviour.CheckSignedIn();
        }
        else
            Social.ShowLeaderboardUI();
    }

    /// <summary>
    /// Sends nothing unless the user is signed in. Each of the nine statistics increments three
    /// achievement IDs by the same amount, 27 calls in all. For example, dinos = 5 adds 5 steps to
    /// each of the first three IDs.
    /// </summary>
    public void PushLevelSuccess(int dinos, int bosses, int bullets, int crit, int special, int progress, int eaten, int coins, int chemicals)
    {
        Debug.Log("Robin : PushLevelSuccess isSignedIn : " + GPGS_Handler.Instance.isSignedIn);
        // Reads the flag through Instance, which is this same object once the singleton has been
        // set up.
        if (!GPGS_Handler.Instance.isSignedIn)
            return;

        Debug.Log("\nAchievement\ndinos : " + dinos + "\n bosses : "+bosses+ 
                                             "\nbullets  :" + bullets + 
                                             "\ncrit  :" + crit + 
                                             "\nspecial  :" + special + 
                                             "\nprogress  :" + progress + 
                                             "\neaten  :" + eaten + 
                                             "\ncoins  :" + coins +
                                             "\nchemicals  :" + chemicals);

        // Every callback is empty, so the outcome of each increment is discarded and nothing is
        // retried.
        PlayGamesPlatform.Instance.IncrementAchievement("CgkItLbkpNQEEAIQAg", dinos, (bool success) => { });
        PlayGamesPlatform.Instance.IncrementAchievement("CgkItLbkpNQEEAIQAw", dinos, (bool success) => { });
        PlayGamesPlatform.Instance.IncrementAchievement("CgkItLbkpNQEEAIQBA", dinos, (bool success) => { });

        PlayGamesPlatform.Instance.IncrementAchievement("CgkItLbkpNQEEAIQBQ", bosses, (bool success) => { });
        PlayGamesPlatform.Instance.IncrementAchievement("CgkItLbkpNQEEAIQBg", bosses, (bool success) => { });
        PlayGamesPlatform.Instance.IncrementAchievement("CgkItLbkpNQEEAIQBw", bosses, (bool success) => { });

        PlayGamesPlatform.Instance.IncrementAchievement("CgkItLbkpNQEEAIQCQ", bullets, (bool success) => { });
        PlayGamesPlatform.Instance.IncrementAchievement("CgkItLbkpNQEEAIQCg", bullets, (bool success) => { });
        PlayGamesPlatform.Instance.IncrementAchievement("CgkItLbkpNQEEAIQCw", bullets, (bool success) => { });

        PlayGamesPlatform.Instance.IncrementAchievement("CgkItLbkpNQEEAIQDA", crit, (bool success) => { });
        PlayGamesPlatform.Instance.IncrementAchievement("CgkItLbkpNQEEAIQDQ", crit, (bool success) => { });
        PlayGamesPlatform.Instance.IncrementAchievement("CgkItLbkpNQEEAIQDg", crit, (bool success) => { });

        PlayGamesPlatform.Instance.IncrementAchievement("CgkItLbkpNQEEAIQDw", special, (bool success) => { });
        PlayGamesPlatform.Instance.IncrementAchievement("CgkItLbkpNQEEAIQEA", special, (bool success) => { });
        PlayGamesPlatform.Instance.IncrementAchievement("CgkItLbkpNQEEAIQEQ", special, (bool success) => { });

        PlayGamesPlatform.Instance.IncrementAchievement("CgkItLbkpNQEEAIQEg", eaten, (bool success) => { });
        PlayGamesPlatform.Instance.IncrementAchievement("CgkItLbkpNQEEAIQEw", eaten, (bool success) => { });
        PlayGamesPlatform.Instance.IncrementAchievement("CgkItLbkpNQEEAIQFA", eaten, (bool success) => { });

        PlayGamesPlatform.Instance.IncrementAchievement("CgkItLbkpNQEEAIQFQ", progress, (bool success) => { });
        PlayGamesPlatform.Instance.IncrementAchievement("CgkItLbkpNQEEAIQFg", progress, (bool success) => { });
        PlayGamesPlatform.Instance.IncrementAchievement("CgkItLbkpNQEEAIQFw", progress, (bool success) => { });

        PlayGamesPlatform.Instance.IncrementAchievement("CgkItLbkpNQEEAIQIw", coins, (bool success) => { });
        PlayGamesPlatform.Instance.IncrementAchievement("CgkItLbkpNQEEAIQJA", coins, (bool success) => { });
        PlayGamesPlatform.Instance.IncrementAchievement("CgkItLbkpNQEEAIQJQ", coins, (bool success) => { });

        PlayGamesPlatform.Instance.IncrementAchievement("CgkItLbkpNQEEAIQJg", chemicals, (bool success) => { });
        PlayGamesPlatform.Instance.IncrementAchievement("CgkItLbkpNQEEAIQJw", chemicals, (bool success) => { });
        PlayGamesPlatform.Instance.IncrementAchievement("CgkItLbkpNQEEAIQKA", chemicals, (bool success) => { });
    }
}

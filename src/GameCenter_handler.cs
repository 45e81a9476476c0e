/*
 * Connects game events to Play Games achievements and leaderboards through one Unity object that
 * persists across scenes. The Instance getter creates the object on first access. Awake then
 * configures and activates Play Games and starts sign-in, and the sign-in callback loads
 * achievements. Completed ids go into a per-platform list, and a switch turns each one into a tier
 * flag. Each public event method (LollipopsEarned, Swing and the rest) sends an increment to every
 * tier whose flag is still false and then posts a score, so skipping finished tiers depends on a
 * load having run first. GamecenterLogin is a second route through Social that fills the other id
 * list and sets the same flags.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

/// <summary>
/// Handler kept on a persistent GameObject. Everything except _instance and the two static
/// dictionaries is per instance, so only the surviving singleton's fields matter to callers that go
/// through Instance.
/// </summary>
public class GameCenter_handler : MonoBehaviour
{
    /// <summary>
    /// The first Awake to run assigns this. Any later handler finds it set and destroys itself, so
    /// this field points to the one live handler.
    /// </summary>
    private static GameCenter_handler _instance;

    /// <summary>
    /// Ids of completed achievements from the most recent Social load started by GamecenterLogin.
    /// It is null until that callback runs and is rebuilt from scratch on every load.
    /// </summary>
    List<string> AchievementsiOS;
    /// <summary>
    /// Ids of completed achievements from the most recent Play Games load.
    /// ProcessGoogleAchievements replaces it with a new list each time, so entries from two loads
    /// never mix.
    /// </summary>
    List<string> AchievementsAndroid;

    /// <summary>
    /// Tier flags, one per achievement tier. A flag becomes true once a load reports its tier
    /// completed, and no code here sets any flag back to false. A true flag makes the matching
    /// event method skip that tier's increment.
    /// </summary>
    bool lollipopE500;
    bool lollipopsE1000;
    bool lollipopsE10000;

    bool lollipopsSpent1000;
    bool lollipopsSpent5000;
    bool lollipopsSpent20000;


    bool TotalPlayedTime1h;
    bool TotalPlayedTime10h;
    bool TotalPlayedTime50h;

    bool Videoswatched10;
    bool Videoswatched100;
    bool Videoswatched500;

    bool Feeding10;
    bool Feeding100;
    bool Feeding500;

    bool Brush10;
    bool Brush50;
    bool Brush100;

    bool Sleeping10;
    bool Sleeping50;
    bool Sleeping100;

    bool Burp10;
    bool Burp50;
    bool Burp100;

    bool MaxP5;
    bool MaxP10;
    bool MaxP50;

    bool Hit10000;
    bool Hit1000;
    bool Hit5000;

    bool Farting10;
    bool Farting50;
    bool Farting100;

    bool Shock10;
    bool Shock100;
    bool Shock500;

    bool Asset10;
    bool Asset50;
    bool Asset100;

    bool Pet100;
    bool Pet500;
    bool Pet1000;

    bool Freaking5;
    bool Freaking10;
    bool Freaking50;

    bool Share5;
    bool Share50;
    bool Share100;

    bool Swing100;
    bool Swing500;
    bool Swing5000;

    bool Dance50;
    bool Dance100;
    bool Dance1000;

    bool Climb50;
    bool Climb100;
    bool Climb1000;

    bool PushUp10;
    bool PushUp50;
    bool PushUp100;

    /// <summary>
    /// Either load callback sets this to true, even when it receives a null array. It therefore
    /// means that a load came back, not that sign-in succeeded or that any achievement was found.
    /// </summary>
    public bool isGameCenterLoaded = false;
    private static Dictionary<string, int> achievementCache;
    private static Dictionary<string, int> scoreCache;

    /// <summary>
    /// Creates the handler lazily. AddComponent runs Awake on the new component before it returns,
    /// and Awake assigns _instance, so the first access returns a live handler. That first access
    /// also starts Play Games setup and sign-in.
    /// </summary>
    public static GameCenter_handler Instance
    {
        get
        {
            // Unity's overloaded == also treats a destroyed handler as null. If the handler has
            // been destroyed, this getter builds a fresh object, and its Awake takes over
            // _instance.
            if (_instance == null)
            {
                // The GameObject name is just a label. The instance is found through _instance,
                // never by searching for this name.
                GameObject gameObject = new GameObject("Gamecenter_handler");
                gameObject.AddComponent<GameCenter_handler>();
            }

            return _instance;
        }
    }

    /// <summary>
    /// Keeps a single handler and sets up Play Games. The duplicate check comes first, so a second
    /// copy returns before it can initialise the platform again or start another sign-in.
    /// </summary>
    void Awake()
    {
        if (_instance != null)
        {
            // This destroys the whole GameObject of the duplicate, not just this component. Any
            // other components on that object go with it.
            Destroy(gameObject);
            return;
        }
        else
        {
            _instance = this;
            // Keeps the handler alive across scene loads, so tier flags read at sign-in are still
            // in memory when later scenes call the event methods.
            DontDestroyOnLoad(this);
        }

        // Builds a default configuration with no extra options set. It is passed to
        // InitializeInstance before Activate, and that order is required.
        PlayGamesClientConfiguration config = new
        PlayGamesClientConfiguration.Builder().Build();

        // Activate, just below, makes Play Games the platform behind Unity's Social API. The
        // Social.localUser, Social.ReportScore and Social.Show calls elsewhere in this class go
        // through it.
        PlayGamesPlatform.InitializeInstance(config);
        // Enable debugging output (recommended)
        PlayGamesPlatform.DebugLogEnabled = true;

        // Activate the Google Play Games platform
        PlayGamesPlatform.Activate();
        Debug.Log("GoogleAuthVelriroTEST");
        // Sign-in starts at once and the flags fill in later through callbacks. Any event method
        // called before the load finishes sees every flag false and sends increments to all tiers.
        GoogleGamesSignIn();
    }

    /// <summary>
    /// Left empty. All setup is in Awake, which runs during AddComponent, so it has finished before
    /// Instance returns.
    /// </summary>
    private void Start()
    {
    }

    #region GoogleAuthentication
    /// <summary>
    /// Signs in through Social.localUser. The callback then asks Play Games for the achievement
    /// list without checking the success value. ProcessGoogleAchievements receives whatever comes
    /// back, including a null array.
    /// </summary>
    public void GoogleGamesSignIn()
    {
        Social.localUser.Authenticate((bool success) => {
            PlayGamesPlatform.Instance.LoadAchievements(ProcessGoogleAchievements);
        });
    }

    /// <summary>
    /// Callback for the Play Games achievement load. It keeps only completed ids and passes them to
    /// SwitchBoolsAndroid. For example, five achievements with two completed give a two-item list,
    /// and only those two flags can change.
    /// </summary>
    void ProcessGoogleAchievements(IAchievement[] obj)
    {
        // Set before the null check, so anything waiting on this field sees the load as finished
        // even when no data arrived.
        isGameCenterLoaded = true;
        // A new list on every call, so an id from an earlier load does not linger here. Flags
        // already set by an earlier load stay true anyway.
        AchievementsAndroid = new List<string>();
        // With a null array the list stays empty and SwitchBoolsAndroid is never reached, so no
        // flag changes.
        if (obj == null)
            return;

        foreach (IAchievement achievement in obj)
        {
            // Achievements still in progress are left out, so their tiers keep receiving
            // increments from the event methods.
            if (achievement.completed)
            {
                AchievementsAndroid.Add(achievement.id);
            }
        }
        SwitchBoolsAndroid();
    }

    /// <summary>
    /// Turns completed Play Games ids into tier flags. An id with no matching case is ignored, and
    /// a repeated id just sets the same flag again. Nothing here clears a flag, so tiers marked by
    /// an earlier load stay marked.
    /// </summary>
    private void SwitchBoolsAndroid()
    {
        // Covers a call made before any Play Games load has created the list.
        if (AchievementsAndroid == null)
            return;

        foreach (string achievementId in AchievementsAndroid)
        {
            // Each case pairs one Play Games id with one flag. The increment calls in the event
            // methods use the same ids, so an id must be changed in both places or the tier will
            // no longer be skipped.
            switch (achievementId)
            {
                case "CgkIx-WSpKoFEAIQAg":
                    lollipopE500 = true;
                    break;
                case "CgkIx-WSpKoFEAIQAw":
                    lollipopsE1000 = true;
                    break;
                case "CgkIx-WSpKoFEAIQBA":
                    lollipopsE10000 = true;
                    break;
                case "CgkIx-WSpKoFEAIQBQ":
                    lollipopsSpent1000 = true;
                    break;
                case "CgkIx-WSpKoFEAIQBg":
                    lollipopsSpent5000 = true;
                    break;
                case "CgkIx-WSpKoFEAIQBw":
                    lollipopsSpent20000 = true;
                    break;
                case "CgkIx-WSpKoFEAIQCA":
                    TotalPlayedTime1h = true;
                    break;
                case "CgkIx-WSpKoFEAIQCQ":
                    TotalPlayedTime10h = true;
                    break;
                case "CgkIx-WSpKoFEAIQCg":
                    TotalPlayedTime50h = true;
                    break;
                case "CgkIx-WSpKoFEAIQCw":
                    Videoswatched10 = true;
                    break;
                case "CgkIx-WSpKoFEAIQDA":
                    Videoswatched100 = true;
                    break;
                case "CgkIx-WSpKoFEAIQDQ":
                    Videoswatched500 = true;
                    break;
                case "CgkIx-WSpKoFEAIQDg":
                    Feeding10 = true;
                    break;
                case "CgkIx-WSpKoFEAIQDw":
                    Feeding100 = true;
                    break;
                case "CgkIx-WSpKoFEAIQEA":
                    Feeding500 = true;
                    break;
                case "CgkIx-WSpKoFEAIQEQ":
                    Brush10 = true;
                    break;
                case "CgkIx-WSpKoFEAIQEg":
                    Brush50 = true;
                    break;
                case "CgkIx-WSpKoFEAIQEw":
                    Brush100 = true;
                    break;
                case "CgkIx-WSpKoFEAIQFA":
                    Sleeping10 = true;
                    break;
                case "CgkIx-WSpKoFEAIQFQ":
                    Sleeping50 = true;
                    break;
                case "CgkIx-WSpKoFEAIQFg":
                    Sleeping100 = true;
                    break;
                case "CgkIx-WSpKoFEAIQFw":
                    Burp10 = true;
                    break;
                case "CgkIx-WSpKoFEAIQGA":
                    Burp50 = true;
                    break;
                case "CgkIx-WSpKoFEAIQGQ":
                    Burp100 = true;
                    break;
                case "CgkIx-WSpKoFEAIQGg":
                    Farting10 = true;
                    break;
                case "CgkIx-WSpKoFEAIQGw":
                    Farting50 = true;
                    break;
                case "CgkIx-WSpKoFEAIQHA":
                    Farting100 = true;
                    break;

                // The three ids that Assets increments have no case in this switch. On this path
                // the Asset flags stay false, and Assets keeps sending all three increments.
                case "CgkIx-WSpKoFEAIQMA":
                    Shock10 = true;
                    break;
                case "CgkIx-WSpKoFEAIQMg":
                    Shock100 = true;
                    break;
                case "CgkIx-WSpKoFEAIQMw":
                    Shock500 = true;
                    break;
                case "CgkIx-WSpKoFEAIQNA":
                    Hit1000 = true;
                    break;
                case "CgkIx-WSpKoFEAIQNQ":
                    Hit5000 = true;
                    break;
                case "CgkIx-WSpKoFEAIQNg":
                    Hit10000 = true;
                    break;
                case "CgkIx-WSpKoFEAIQNw":
                    Pet100 = true;
                    break;
                case "CgkIx-WSpKoFEAIQOA":
                    Pet500 = true;
                    break;
                case "CgkIx-WSpKoFEAIQOQ":
                    Pet1000 = true;
                    break;
                case "CgkIx-WSpKoFEAIQOg":
                    Share5 = true;
                    break;
                case "CgkIx-WSpKoFEAIQOw":
                    Share50 = true;
                    break;
                case "CgkIx-WSpKoFEAIQPA":
                    Share100 = true;
                    break;
                case "CgkIx-WSpKoFEAIQPQ":
                    Freaking5 = true;
                    break;
                case "CgkIx-WSpKoFEAIQPg":
                    Freaking10 = true;
                    break;
                case "CgkIx-WSpKoFEAIQPw":
                    Freaking50 = true;
                    break;
                // MaxPotion uses these same id-to-flag pairs.
                case "CgkIx-WSpKoFEAIQQA":
                    MaxP5 = true;
                    break;
                case "CgkIx-WSpKoFEAIQQQ":
                    MaxP10 = true;
                    break;
                case "CgkIx-WSpKoFEAIQQg":
                    MaxP50 = true;
                    break;
                case "CgkIx-WSpKoFEAIQTg":
                    Swing100 = true;
                    break;
                case "CgkIx-WSpKoFEAIQTA":
                    Swing500 = true;
                    break;
                case "CgkIx-WSpKoFEAIQTQ":
                    Swing5000 = true;
                    break;
                case "CgkIx-WSpKoFEAIQRw":
                    Dance50 = true;
                    break;
                case "CgkIx-WSpKoFEAIQSA":
                    Dance100 = true;
                    break;
                case "CgkIx-WSpKoFEAIQSQ":
                    Dance1000 = true;
                    break;
                case "CgkIx-WSpKoFEAIQSg":
                    Climb50 = true;
                    break;
                case "CgkIx-WSpKoFEAIQSw":
                    Climb100 = true;
                    break;
                case "CgkIx-WSpKoFEAIQUw":
                    Climb1000 = true;
                    break;
                case "CgkIx-WSpKoFEAIQQw":
                    PushUp10 = true;
                    break;
                case "CgkIx-WSpKoFEAIQRA":
                    PushUp50 = true;
                    break;
                case "CgkIx-WSpKoFEAIQRQ":
                    PushUp100 = true;
                    break;

            }

        }
    }

    /// <summary>
    /// Callback for Social.LoadAchievements, started by GamecenterLogin. It works like
    /// ProcessGoogleAchievements but fills AchievementsiOS and passes it to SwitchBools, whose
    /// cases use short names instead of Play Games ids.
    /// </summary>
    void ProcessLoadedAchievements(IAchievement[] obj)
    {
        // Set before the null check, as in the Play Games callback, so a null result still marks a
        // load as finished.
        isGameCenterLoaded = true;
        AchievementsiOS = new List<string>();
        if (obj == null)
            return;


        foreach (IAchievement achievement in obj)
        {
            // Only finished achievements are kept, so partly done tiers keep being incremented.
            if (achievement.completed)
            {
                AchievementsiOS.Add(achievement.id);

            }
        }
        // Runs only when a non-null array came back, because the null case returned earlier.
        SwitchBools();
    }

    /// <summary>
    /// Maps ids from the Social load to the same tier flags the Play Games switch writes. Either
    /// login route can therefore mark a tier done. Ids that match no case fall through and change
    /// nothing.
    /// </summary>
    private void SwitchBools()
    {
        // AchievementsiOS stays null until ProcessLoadedAchievements has run, so a call before
        // that does nothing.
        if (AchievementsiOS == null)
            return;

        foreach (string achievementId in AchievementsiOS)
        {
            // Each case sets exactly one flag. Both switches write these same fields, so a flag
            // set by one load is never undone by the other.
            switch (achievementId)
            {
                case "LollipopsE500":
                    lollipopE500 = true;
                    break;
                case "LollipopsE1000":
                    lollipopsE1000 = true;
                    break;
                case "LollipopsE10000":
                    lollipopsE10000 = true;
                    break;
                case "LollipopsS1000":
                    lollipopsSpent1000 = true;
                    break;
                case "LollipopsS5000":
                    lollipopsSpent5000 = true;
                    break;
                case "LollipopsS20000":
                    lollipopsSpent20000 = true;
                    break;
                case "TTP1H":
                    TotalPlayedTime1h = true;
                    break;
                case "TTP10H":
                    TotalPlayedTime10h = true;
                    break;
                case "TTP50H":
                    TotalPlayedTime50h = true;
                    break;
                case "VW10":
                    Videoswatched10 = true;
                    break;
                case "VW100":
                    Videoswatched100 = true;
                    break;
                case "VW500":
                    Videoswatched500 = true;
                    break;
                case "FeedT10":
                    Feeding10 = true;
                    break;
                case "FeedT100":
                    Feeding100 = true;
                    break;
                case "FeedT500":
                    Feeding500 = true;
                    break;
                case "BT10":
                    Brush10 = true;
                    break;
                case "BT50":
                    Brush50 = true;
                    break;
                case "BT100":
                    Brush100 = true;
                    break;
                case "ST10":
                    Sleeping10 = true;
                    break;
                case "ST50":
                    Sleeping50 = true;
                    break;
                case "ST100":
                    Sleeping100 = true;
                    break;
                case "Bur10":
                    Burp10 = true;
                    break;
                case "Bur50":
                    Burp50 = true;
                    break;
                case "Bur100":
                    Burp100 = true;
                    break;
                case "F10":
                    Farting10 = true;
                    break;
                case "F50":
                    Farting50 = true;
                    break;
                case "F100":
                    Farting100 = true;
                    break;

                // These three cases are the only code that sets the Asset flags.
                case "ASS10":
                    Asset10 = true;
                    break;
                case "ASS50":
                    Asset50 = true;
                    break;
                case "ASS100":
                    Asset100 = true;
                    break;

                case "SH10":
                    Shock10 = true;
                    break;
                case "SH100":
                    Shock100 = true;
                    break;
                case "SH500":
                    Shock500 = true;
                    break;

                case "TH1000":
                    Hit1000 = true;
                    break;
                case "TH5000":
                    Hit5000 = true;
                    break;
                case "TH10000":
                    Hit10000 = true;
                    break;

                case "TP100":
                    Pet100 = true;
                    break;
                case "TP500":
                    Pet500 = true;
                    break;
                case "TP1000":
                    Pet1000 = true;
                    break;
                case "SH5":
                    Share5 = true;
                    break;
                case "SH50":
                    Share50 = true;
                    break;
                case "SH5600":
                    Share100 = true;
                    break;
                case "Freak5":
                    Freaking5 = true;
                    break;
                case "Freak10":
                    Freaking10 = true;
                    break;
                case "Freak50":
                    Freaking50 = true;
                    break;
                case "Max10":
                    MaxP10 = true;
                    break;
                case "Max50":
                    MaxP50 = true;
                    break;
                case "Max5":
                    MaxP5 = true;
                    break;
                case "Swing100":
                    Swing100 = true;
                    break;
                case "Swing500":
                    Swing500 = true;
                    break;
                case "Swing5000":
                    Swing5000 = true;
                    break;
                case "Dance50":
                    Dance50 = true;
                    break;
                case "Dance100":
                    Dance100 = true;
                    break;
                case "Dance1000":
                    Dance1000 = true;
                    break;
                case "Climb50":
                    Climb50 = true;
                    break;
                case "Climb100":
                    Climb100 = true;
                    break;
                case "Climb1000":
                    Climb1000 = true;
                    break;
                case "PushUp10":
                    PushUp10 = true;
                    break;
                case "PushUp50":
                    PushUp50 = true;
                    break;
                case "PushUp100":
                    PushUp100 = true;
                    break;
            }

        }
    }

    /// <summary>
    /// Second sign-in route. It authenticates the local user and, only on success, loads
    /// achievements through Social into ProcessLoadedAchievements. Because Awake activated Play
    /// Games as the Social platform, these calls reach the same service as GoogleGamesSignIn.
    /// </summary>
    public void GamecenterLogin()
    {

        // authenticate, pass a callback that will be called when authentication succeeds and fails
        Social.localUser.Authenticate((success) =>
        {
            if (success)
            {
                Debug.Log("Success Login :D");
                // The result goes to SwitchBools through ProcessLoadedAchievements, not to the
                // Play Games switch, so only ids named in SwitchBools set any flag.
                Social.LoadAchievements(ProcessLoadedAchievements);
            }
            else
            {
                // On failure nothing is loaded, so the flags, AchievementsiOS and
                // isGameCenterLoaded keep whatever earlier loads left.
                Debug.Log("Failed to authenticate");

            }
        });

    }
    #endregion

    /// <summary>
    /// Opens the leaderboard screen of the platform behind Social, which is Play Games after Awake.
    /// The scores it shows come from the ReportScore calls in the event methods.
    /// </summary>
    public void ShowLeaderBoardUI()
    {
        Social.ShowLeaderboardUI();
    }

    /// <summary>
    /// Opens the achievements screen of the platform behind Social. It shows the tiers that the
    /// event methods increment.
    /// </summary>
    public void ShowAchievementUI()
    {
        Social.ShowAchievementsUI();

    }

    /// <summary>
    /// Adds earned lollipops to three tiers and posts the amount as a score. Progress is a delta:
    /// IncrementAchievement adds steps to the total the service already holds. For example,
    /// Progress 250.7 with only the first tier marked done sends 250 steps to the second and third
    /// tiers and reports a score of 250.
    /// </summary>
    public void LollipopsEarned(double Progress)
    {
        // A finished tier is skipped only if a load callback has already marked it. Before that,
        // this increment is sent even for a tier that is already complete.
        if (!lollipopE500)
        {
            // The (int) cast truncates toward zero, so 0.9 sends 0 steps and 3.99 sends 3. A value
            // outside int range gives an unspecified result under C#'s default unchecked
            // conversion.
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQAg", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }

        // This guard is independent of the one above, so having the first tier done does not stop
        // the larger tiers from receiving the same step count.
        if (!lollipopsE1000)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQAw", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }

        // Third tier of the same group. It receives the same truncated step count as the two tiers
        // before it.
        if (!lollipopsE10000)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQBA", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }

        // Sent on every call, whatever the flags say, so the score is posted even after all three
        // tiers are done. The (long) cast also truncates, but it holds values that the int cast
        // above cannot.
        Social.ReportScore((long)Progress, "CgkIx-WSpKoFEAIQAQ", (bool result) => {
            // handle success or failure
            if (result)
            {
                // Achievement reported successfully
                Debug.Log("Reported achievement");
            }
            else
            {
                // Failed to report achievement
                Debug.Log("Failed to report achievement");
            }
        });

    }
    /// <summary>
    /// Adds spent lollipops to three tiers and posts the amount as a score. For example, Progress
    /// 1200 with no flags set sends 1200 steps to each of the three tiers and a score of 1200.
    /// </summary>
    public void LollipopsSpent(double Progress)
    {
        // This flag can be set by either switch, so a tier finished on either login route is
        // skipped here.
        if (!lollipopsSpent1000)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQBQ", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }

        // Independent guard: it is checked whether or not the tier above was sent.
        if (!lollipopsSpent5000)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQBg", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }

        // Largest tier in this group. Its increments continue until a load reports it complete.
        if (!lollipopsSpent20000)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQBw", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }

        // Leaderboard post for the amount spent in this call. It runs regardless of the tier
        // guards above.
        Social.ReportScore((long)Progress, "CgkIx-WSpKoFEAIQHQ", (bool result) => {
            // handle success or failure
            if (result)
            {
                // Achievement reported successfully
                Debug.Log("Reported achievement");
            }
            else
            {
                // Failed to report achievement
                Debug.Log("Failed to report achievement");
            }
        });
    }

    /// <summary>
    /// Adds played time to three duration tiers and posts the same value as a score. The unit is
    /// whatever the caller passes. The cast only drops the fraction, so 0.5 adds nothing and 1.5
    /// adds 1.
    /// </summary>
    public void TotalPlayedTime(double Progress)
    {
        // With this tier marked done, only the two longer tiers get the increment.
        if (!TotalPlayedTime1h)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQCA", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }

        // Checked independently, so a call can still reach this tier when the first one is
        // skipped.
        if (!TotalPlayedTime10h)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQCQ", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }
        // Last duration tier. It is skipped only when its own flag is true.
        if (!TotalPlayedTime50h)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQCg", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }

        // Reports Progress itself, the same value just used for the increments, so the leaderboard
        // receives whatever was passed in this call.
        Social.ReportScore((long)Progress, "CgkIx-WSpKoFEAIQHg", (bool result) => {
            // handle success or failure
            if (result)
            {
                // Achievement reported successfully
                Debug.Log("Reported achievement");
            }
            else
            {
                // Failed to report achievement
                Debug.Log("Failed to report achievement");
            }
        });
    }
    /// <summary>
    /// Adds watched videos to three tiers and posts the count. The guards run in the order 100, 10,
    /// 500. That order makes no difference because each guard and increment stands alone and the
    /// callbacks only log.
    /// </summary>
    public void VideosWatched(double Progress)
    {
        // Middle tier, checked first here. Its flag comes from the same switch cases as the other
        // two.
        if (!Videoswatched100)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQDA", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }

        // Smallest tier. Checking it second has no effect on whether the others are sent.
        if (!Videoswatched10)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQCw", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }
        // Largest tier, reached on every call whatever happened to the two before it.
        if (!Videoswatched500)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQDQ", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }

        // Score post after the increments. Its result only reaches the log and changes no field.
        Social.ReportScore((long)Progress, "CgkIx-WSpKoFEAIQHw", (bool result) => {
            // handle success or failure
            if (result)
            {
                // Achievement reported successfully
                Debug.Log("Reported achievement");
            }
            else
            {
                // Failed to report achievement
                Debug.Log("Failed to report achievement");
            }
        });
    }
    /// <summary>
    /// Adds feedings to three tiers and posts the count. For example, with Feeding10 marked done
    /// and Progress 3, the 100 and 500 tiers each get 3 steps and the score is 3.
    /// </summary>
    public void FeedingTeddy(double Progress)
    {
        // Skipped once a load has reported this tier completed.
        if (!Feeding10)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQDg", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }

        // Its own flag decides this tier, independent of the first guard.
        if (!Feeding100)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQDw", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }
        // Top feeding tier. Increments stop here only after a load marks it.
        if (!Feeding500)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQEA", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }

        // The score is sent even when Progress truncates to zero steps above, because it has its
        // own cast and no guard.
        Social.ReportScore((long)Progress, "CgkIx-WSpKoFEAIQIA", (bool result) => {
            // handle success or failure
            if (result)
            {
                // Achievement reported successfully
                Debug.Log("Reported achievement");
            }
            else
            {
                // Failed to report achievement
                Debug.Log("Failed to report achievement");
            }
        });
    }
    /// <summary>
    /// Adds tooth brushings to three tiers and posts the count. A call with Progress 1 adds one
    /// step to each unfinished tier.
    /// </summary>
    public void BrushTeeth(double Progress)
    {
        // The first tier's flag comes only from a completed-achievement load, not from any count
        // kept in this class.
        if (!Brush10)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQEQ", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }

        // Second tier, checked on every call independently of the first.
        if (!Brush50)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQEg", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }
        // Third tier. It still receives the step even when both lower tiers were skipped.
        if (!Brush100)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQEw", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }

        // Leaderboard post. A failure is only logged; nothing is retried or queued.
        Social.ReportScore((long)Progress, "CgkIx-WSpKoFEAIQIQ", (bool result) => {
            // handle success or failure
            if (result)
            {
                // Achievement reported successfully
                Debug.Log("Reported achievement");
            }
            else
            {
                // Failed to report achievement
                Debug.Log("Failed to report achievement");
            }
        });
    }
    /// <summary>
    /// Adds sleeps to three tiers and posts the count, in the same guard, increment, score order as
    /// the other event methods.
    /// </summary>
    public void SleepingTime(double Progress)
    {
        // Skipped once this tier has been read back as completed.
        if (!Sleeping10)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQFA", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }

        // Independent of the first guard.
        if (!Sleeping50)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQFQ", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }
        // Top tier of this group, guarded by its own flag only.
        if (!Sleeping100)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQFg", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }


        // Each callback only logs, so the score post does not wait for the increments above to
        // finish.
        Social.ReportScore((long)Progress, "CgkIx-WSpKoFEAIQIg", (bool result) => {
            // handle success or failure
            if (result)
            {
                // Achievement reported successfully
                Debug.Log("Reported achievement");
            }
            else
            {
                // Failed to report achievement
                Debug.Log("Failed to report achievement");
            }
        });
    }
    /// <summary>
    /// Adds burps to three tiers and posts the count. For example, before any load has finished,
    /// Progress 7.2 sends 7 steps to all three tiers and a score of 7.
    /// </summary>
    public void Burping(double Progress)
    {
        // This flag is set only by a load callback, so within a session it does not change as
        // increments are sent.
        if (!Burp10)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQFw", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }

        // Checked on its own, regardless of the tier before it.
        if (!Burp50)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQGA", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }
        // Last tier. The step count is the same truncated value as above.
        if (!Burp100)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQGQ", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }

        // Reported on every call, independent of the tier guards.
        Social.ReportScore((long)Progress, "CgkIx-WSpKoFEAIQIw", (bool result) => {
            // handle success or failure
            if (result)
            {
                // Achievement reported successfully
                Debug.Log("Reported achievement");
            }
            else
            {
                // Failed to report achievement
                Debug.Log("Failed to report achievement");
            }
        });
    }
    /// <summary>
    /// Adds farts to three tiers and posts the count. The flags checked here can be set by either
    /// switch.
    /// </summary>
    public void Fart(double Progress)
    {
        // Skipped once a load has marked this tier.
        if (!Farting10)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQGg", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }

        // Independent guard, evaluated whatever the first tier's flag says.
        if (!Farting50)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQGw", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }
        // Top tier, incremented until its own flag turns true.
        if (!Farting100)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQHA", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }
        // Score post using the same truncation as the increments, but as a long.
        Social.ReportScore((long)Progress, "CgkIx-WSpKoFEAIQJA", (bool result) => {
            // handle success or failure
            if (result)
            {
                // Achievement reported successfully
                Debug.Log("Reported achievement");
            }
            else
            {
                // Failed to report achievement
                Debug.Log("Failed to report achievement");
            }
        });
    }
    /// <summary>
    /// Adds assets to three tiers and posts the count. Only SwitchBools sets these flags, so when
    /// only the Play Games load has run, all three increments are sent on every call.
    /// </summary>
    public void Assets(double Progress)
    {
        // Can become true only through the Social load path.
        if (!Asset10)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQLQ", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }

        // Same rule as above. The Play Games switch never sets this flag.
        if (!Asset50)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQLg", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }
        // Third Asset tier, also set only through SwitchBools.
        if (!Asset100)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQLw", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }
        // Leaderboard post for the asset count, sent on every call.
        Social.ReportScore((long)Progress, "CgkIx-WSpKoFEAIQJQ", (bool result) => {
            // handle success or failure
            if (result)
            {
                // Achievement reported successfully
                Debug.Log("Reported achievement");
            }
            else
            {
                // Failed to report achievement
                Debug.Log("Failed to report achievement");
            }
        });
    }

    /// <summary>
    /// Adds shocks to three tiers and posts the count. Progress 12 with no flags set sends 12 steps
    /// to each tier and a score of 12.
    /// </summary>
    public void Shocked(double Progress)
    {
        // Set by either switch, so a finished tier is skipped whichever route loaded it.
        if (!Shock10)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQMA", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }

        // Independent guard for the middle tier.
        if (!Shock100)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQMg", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }
        // Top tier, guarded by its own flag.
        if (!Shock500)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQMw", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }

        // Score post, unconditional.
        Social.ReportScore((long)Progress, "CgkIx-WSpKoFEAIQJg", (bool result) => {
            // handle success or failure
            if (result)
            {
                // Achievement reported successfully
                Debug.Log("Reported achievement");
            }
            else
            {
                // Failed to report achievement
                Debug.Log("Failed to report achievement");
            }
        });
    }

    /// <summary>
    /// Adds hits to three tiers. The guards run from the 1000 tier up to the 10000 tier. For
    /// example, Progress 40 with the 1000 tier done sends 40 steps to the other two and a score of
    /// 40.
    /// </summary>
    public void TeddyHit(double Progress)
    {
        // Skipped once a load reports this tier completed.
        if (!Hit1000)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQNA", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }

        // Evaluated whatever the first guard decided.
        if (!Hit5000)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQNQ", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }
        // Largest tier. It keeps receiving steps until a load marks it done.
        if (!Hit10000)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQNg", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }

        // Leaderboard post for the hit count, sent on every call.
        Social.ReportScore((long)Progress, "CgkIx-WSpKoFEAIQJw", (bool result) => {
            // handle success or failure
            if (result)
            {
                // Achievement reported successfully
                Debug.Log("Reported achievement");
            }
            else
            {
                // Failed to report achievement
                Debug.Log("Failed to report achievement");
            }
        });
    }

    /// <summary>
    /// Adds pets to three tiers and posts the count, using the same flags the two switches set.
    /// </summary>
    public void TeddyPet(double Progress)
    {
        // Skipped once this tier is known to be completed.
        if (!Pet100)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQNw", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }

        // Independent guard for the middle tier.
        if (!Pet500)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQOA", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }
        // Top tier, checked on every call.
        if (!Pet1000)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQOQ", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }
        // Score post, independent of the guards.
        Social.ReportScore((long)Progress, "CgkIx-WSpKoFEAIQKA", (bool result) => {
            // handle success or failure
            if (result)
            {
                // Achievement reported successfully
                Debug.Log("Reported achievement");
            }
            else
            {
                // Failed to report achievement
                Debug.Log("Failed to report achievement");
            }
        });
    }

    /// <summary>
    /// Adds shares to three tiers and posts the count. Progress 2.5 sends 2 steps to each
    /// unfinished tier and a score of 2.
    /// </summary>
    public void Sharing(double Progress)
    {
        // Set only when a load reports this tier completed.
        if (!Share5)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQOg", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }

        // Checked independently of the first tier.
        if (!Share50)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQOw", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }
        // Top share tier, guarded by its own flag.
        if (!Share100)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQPA", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }
        // Leaderboard post for the share count, sent on every call.
        Social.ReportScore((long)Progress, "CgkIx-WSpKoFEAIQKQ", (bool result) => {
            // handle success or failure
            if (result)
            {
                // Achievement reported successfully
                Debug.Log("Reported achievement");
            }
            else
            {
                // Failed to report achievement
                Debug.Log("Failed to report achievement");
            }
        });
    }
    /// <summary>
    /// Adds Progress to the three Freaking tiers and posts it as a score, in the same pattern as
    /// the other single-argument event methods.
    /// </summary>
    public void Freak(double Progress)
    {
        // Skipped once a load has marked this tier.
        if (!Freaking5)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQPQ", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }

        // Independent guard for the middle tier.
        if (!Freaking10)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQPg", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }
        // Top tier of this group.
        if (!Freaking50)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQPw", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }
        // Score post, sent regardless of the tier flags.
        Social.ReportScore((long)Progress, "CgkIx-WSpKoFEAIQKg", (bool result) => {
            // handle success or failure
            if (result)
            {
                // Achievement reported successfully
                Debug.Log("Reported achievement");
            }
            else
            {
                // Failed to report achievement
                Debug.Log("Failed to report achievement");
            }
        });
    }

    /// <summary>
    /// Adds max potions to the potion tiers and posts the amount as a score. Each flag is paired
    /// with the same id that SwitchBoolsAndroid uses for it.
    /// </summary>
    public void MaxPotion(double Progress)
    {
        // Tiers are checked in the order 10, 50, then 5. As in the other methods, the order has no
        // effect because every guard stands alone.
        if (!MaxP10)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQQQ", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }

        // Evaluated whether or not the tier above was sent.
        if (!MaxP50)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQQg", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }
        // Smallest tier, checked last. Its flag is still set by the same switch cases.
        if (!MaxP5)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQQA", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }
        // Leaderboard post for the potion count, sent on every call.
        Social.ReportScore((long)Progress, "CgkIx-WSpKoFEAIQKw", (bool result) => {
            // handle success or failure
            if (result)
            {
                // Achievement reported successfully
                Debug.Log("Reported achievement");
            }
            else
            {
                // Failed to report achievement
                Debug.Log("Failed to report achievement");
            }
        });
    }

    /// <summary>
    /// Unlike the single-argument methods, the increment and the score come from separate
    /// arguments: Progress feeds the three Swing tiers and Score goes to the leaderboard. For
    /// example, Swing(2, 150.9) sends 2 steps to each unfinished tier and a score of 150.
    /// </summary>
    public void Swing(double Progress, double Score)
    {
        // Skipped once a load has marked this tier completed.
        if (!Swing100)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQTg", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }

        // Independent guard. It uses Progress, not Score, for the step count.
        if (!Swing500)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQTA", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }
        // Top Swing tier, guarded by its own flag.
        if (!Swing5000)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQTQ", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }
        // Uses Score rather than Progress, so the posted value does not have to match the
        // increment. Passing 0 posts a score of 0.
        Social.ReportScore((long)Score, "CgkIx-WSpKoFEAIQTw", (bool result) => {
            // handle success or failure
            if (result)
            {
                // Achievement reported successfully
                Debug.Log("Reported achievement");
            }
            else
            {
                // Failed to report achievement
                Debug.Log("Failed to report achievement");
            }
        });
    }

    /// <summary>
    /// Same two-argument pattern for the Dance tiers. For example, Dance(1, 80) adds one step to
    /// each unfinished tier and posts 80.
    /// </summary>
    public void Dance(double Progress, double Score)
    {
        // Set by either switch once this tier is reported completed.
        if (!Dance50)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQRw", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }

        // Checked independently of the first tier.
        if (!Dance100)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQSA", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }
        // Top tier. It still receives Progress when the lower tiers were skipped.
        if (!Dance1000)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQSQ", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }
        // The leaderboard gets Score, truncated to a long, on every call.
        Social.ReportScore((long)Score, "CgkIx-WSpKoFEAIQUg", (bool result) => {
            // handle success or failure
            if (result)
            {
                // Achievement reported successfully
                Debug.Log("Reported achievement");
            }
            else
            {
                // Failed to report achievement
                Debug.Log("Failed to report achievement");
            }
        });
    }

    /// <summary>
    /// Same two-argument pattern for the Climb tiers: Progress goes to the tiers and Score goes to
    /// the leaderboard.
    /// </summary>
    public void Climb(double Progress, double Score)
    {
        // Skipped once a load has marked this tier.
        if (!Climb50)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQSg", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }

        // Independent guard for the middle tier.
        if (!Climb100)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQSw", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }
        // Top Climb tier, checked on every call.
        if (!Climb1000)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQUw", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }
        // Posts Score, not Progress, regardless of the tier flags.
        Social.ReportScore((long)Score, "CgkIx-WSpKoFEAIQUA", (bool result) => {
            // handle success or failure
            if (result)
            {
                // Achievement reported successfully
                Debug.Log("Reported achievement");
            }
            else
            {
                // Failed to report achievement
                Debug.Log("Failed to report achievement");
            }
        });
    }

    /// <summary>
    /// Same two-argument pattern for the PushUp tiers. For example, PushUp(5, 42.7) adds 5 steps to
    /// each unfinished tier and posts 42.
    /// </summary>
    public void PushUp(double Progress, double Score)
    {
        // Skipped once a load reports this tier completed.
        if (!PushUp10)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQQw", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }

        // Evaluated independently of the tier above.
        if (!PushUp50)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQRA", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }
        // Top PushUp tier, guarded by its own flag.
        if (!PushUp100)
        {
            PlayGamesPlatform.Instance.IncrementAchievement("CgkIx-WSpKoFEAIQRQ", (int)Progress, (bool result) => {
                // handle success or failure
                if (result)
                {
                    // Achievement reported successfully
                    Debug.Log("Reported achievement");
                }
                else
                {
                    // Failed to report achievement
                    Debug.Log("Failed to report achievement");
                }
            });
        }
        // Leaderboard post of Score. Its callback only logs the outcome.
        Social.ReportScore((long)Score, "CgkIx-WSpKoFEAIQUQ", (bool result) => {
            // handle success or failure
            if (result)
            {
                // Achievement reported successfully
                Debug.Log("Reported achievement");
            }
            else
            {
                // Failed to report achievement
                Debug.Log("Failed to report achievement");
            }
        });
    }


}

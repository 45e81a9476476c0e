/*
 * Wraps access to the Facebook SDK in a singleton component that is created on first use and kept
 * across scene loads. Awake claims the singleton slot, starts the SDK if it is not yet
 * initialized, and registers a handler that pauses game time while the SDK hides the game. Sign-in
 * asks for read permissions only when no user is logged in. ShareApp posts a feed share, or starts
 * sign-in instead when logged out. A completed share logs an analytics event through
 * Facebook_Events and grants a reward through ShareViaShareDialogue when one is in the scene.
 */
using Facebook.Unity;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class FaceBook_Handler : MonoBehaviour
{
    private static FaceBook_Handler _instance;

    /// <summary>
    /// AddComponent runs Awake on the new component at once, and Awake fills _instance, so the
    /// getter returns the new component rather than null.
    /// </summary>
    public static FaceBook_Handler Instance
    {
        get
        {
            if (_instance == null)
            {
                GameObject go = new GameObject("Facebook_handler");
                go.AddComponent<FaceBook_Handler>();
            }
            return _instance;
        }
    }

    /// <summary>
    /// A second handler destroys its own GameObject so only the first survives. DontDestroyOnLoad
    /// keeps that first one alive across scene loads.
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

        if (!FB.IsInitialized)
        {
            FB.Init(SetInit, onHideUnity);
        }
        JsonDecode();
    }

    /// <summary>
    /// The SDK calls this when its UI hides or uncovers the game. A timeScale of 0 freezes
    /// time-scaled updates and physics, and 1 restores normal speed.
    /// </summary>
    private void onHideUnity(bool isGameShown)
    {
        if (!isGameShown)
        {
            Time.timeScale = 0;
        }
        else
        {
            Time.timeScale = 1;
        }
    }

    private void SetInit()
    {
        Debug.Log("FB Init Done.");
    }

    void Start()
    {
    }

    /// <summary>
    /// Asks for profile, email and friends read permissions. When a user is already logged in,
    /// nothing is requested and AuthCallback does not run.
    /// </summary>
    public void FBSignin()
    {
        Debug.Log("fb sign in");
        List<string> permissions = new List<string>() { "public_profile", "email", "user_friends" };
        if (!FB.IsLoggedIn)
        {
            FB.LogInWithReadPermissions(permissions, AuthCallback);
        }
    }

    public void FBSignout()
    {
        Debug.Log("fb FBSignout");
        FB.LogOut();
    }

    /// <summary>
    /// Runs for every login outcome and logs the same analytics event without reading result.
    /// </summary>
    void AuthCallback(ILoginResult result)
    {
        Debug.Log("PlayerSignedInSuccess");
        Facebook_Events.Instance.LogEvent("DinoDefender", "info", "FacebookLogin", "FacebookLogin successfully",
            string.Empty);
    }

    /// <summary>
    /// Parses a fixed JSON literal with the SDK's MiniJSON and logs how many entries its "to" array
    /// holds, which is 2 for this literal. The cast relies on the key existing and holding a list.
    /// </summary>
    public void JsonDecode()
    {
        string jsonStr = "{\"callback_id\":\"3\",\"to[1]\":\"1000000000000002\",\"to\":[\"1000000000000001\",\"1000000000000002\"],\"to[0]\":\"1000000000000001\",\"request\":\"1021156304678947\"}";
        var dict = Facebook.MiniJSON.Json.Deserialize(jsonStr) as Dictionary<string, object>;
        IEnumerable<object> tolist = (IEnumerable<object>)dict["to"];
        Debug.Log("Json decode Count " + tolist.Count());
    }

    public void InviteFriends()
    {
    }


    void APICallback(IResult result)
    {
    }


    void Getinvites(IResult result)
    {
    }


    /// <summary>
    /// The description line carries the player's level, read from UpgradeHelper's slot settings.
    /// When no user is logged in, this only starts sign-in and shares nothing, so it has to be
    /// called again after login.
    /// </summary>
    public void ShareApp()
    {
        if (FB.IsLoggedIn)
        {
            System.Uri link = new System.Uri("https://play.google.com/store/apps/details?id=com.GardaDex.DinoDefender");

            System.Uri _pic = new System.Uri("http://assets.example/dinodefender/icons/App_Icon_128x128.png");

            FB.FeedShare(string.Empty, link,
                "Dino Bunker Defense",
                "Check out my new game! ",
                "Level " + (UpgradeHelper.GetPlayerSlotSettings()._level),
                _pic,
                string.Empty, OnShareFB);
        }
        else
        {
            FBSignin();
        }
    }

    public bool IsFBLoggedIn()
    {
        return FB.IsLoggedIn;
    }

    public void ShareMiniGame(System.Uri Pic, string Description)
    {
    }

    /// <summary>
    /// Cancelled or failed results are only logged. Both success branches log the share event,
    /// passing the post id when there is one, and give a reward of 25 if a ShareViaShareDialogue
    /// exists in the scene.
    /// </summary>
    void OnShareFB(IShareResult result)
    {
        Debug.Log("On FB Share -" + result.ToString() + "-");
        if (result.Cancelled || !string.IsNullOrEmpty(result.Error))
        {
            Debug.Log("ShareLink Error: " + result.Error);
        }
        else if (!string.IsNullOrEmpty(result.PostId))
        {
            Debug.Log(result.PostId);
            Facebook_Events.Instance.LogEvent("DinoDefender", "info", "FBShare", "Facebook Share successfully",
                                result.PostId);
            if (FindObjectOfType<ShareViaShareDialogue>() != null)
            {
                FindObjectOfType<ShareViaShareDialogue>().GiveFBShareReward(25);
            }
        }
        else
        {
            Debug.Log("ShareLink success!");
            Facebook_Events.Instance.LogEvent("DinoDefender", "info", "FBShare", "Facebook Share successfully",
                                    string.Empty);
            if (FindObjectOfType<ShareViaShareDialogue>() != null)
            {
                FindObjectOfType<ShareViaShareDialogue>().GiveFBShareReward(25);
            }
        }
    }
    void Update()
    {
    }
}

/*
 * Every 0.6 seconds of frame time, this asks Appodeal_handler whether a rewarded video is loaded;
 * once one is, it shows the video button and stops polling. PlayAd hides the button, disables the
 * purchase colliders and asks the handler to play the video, passing GiveCredits as its callback.
 * GiveCredits adds the handler's reward to the saved player slot once per play, then shows a
 * thank-you alert. The component removes itself in any scene other than buyCreditsScene or
 * UpgradeScene.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChartboostManager : MonoBehaviour
{
    /// <summary>
    /// Frame time accumulated toward rechecktime; it goes back to zero at each check.
    /// </summary>
    float counter;
    float counterReload;

    /// <summary>
    /// While true, Update skips polling, so the button stays visible until HideButton or
    /// GiveCredits clears this.
    /// </summary>
    bool showingButton;

    public BoxCollider[] _buyButtons;

    public GameObject videoButton;
    public GameObject videoButtonBG;

    public int _coinsWorth;
    private bool _coinsGiven;// done before video is complete.Prevent reward to being multiplied

    public AlertTextBehaviour _alertTextThanks;

    /// <summary>
    /// A check runs on the first frame where counter reaches 0.6, so the checks fall slightly later
    /// than every 0.6 seconds.
    /// </summary>
    float rechecktime = 0.6f;
    float recheckReload = 6;

    public void Start()
    {
        videoButton.SetActive(false);
        Debug.Log("Video button off chartboost start");
        OnEnable();

    }
    public  void Update()
    {
        // This runs every frame, so the component is removed in the first frame of any other
        // scene.
        if (Application.loadedLevelName != "buyCreditsScene" && Application.loadedLevelName != "UpgradeScene")
        {
            Debug.Log("Chartboost update Application.loadedLevelName" + Application.loadedLevelName);
            DestroyImmediate(this);
        }

        if (showingButton)
        {
            return;
        }
        counter += Time.deltaTime;
        if (counter >= rechecktime)
        {
            counter = 0;
            // A loaded video also zeroes counterReload before the button is shown.
            if (Appodeal_handler.Instance.IsLoadedRewarded())
            {
                counterReload = 0;
                ShowButton();
                Debug.Log("Appodeal vid available upgrade");
            }
            else
            {
                Debug.Log("Appodeal vid NOT available upgrade");
            }
        }

           
        counterReload += Time.deltaTime;
        if (counterReload >= recheckReload)
        {
            counterReload = 0;
            
        }
    }

    protected void ShowButton()
    {
        Debug.Log("ShowButton");
        videoButton.SetActive(true);
        videoButtonBG.SetActive(false);
        showingButton = true;

        Debug.Log("Video button Show button chartboost update");
    }

    protected void HideButton()
    {
        Debug.Log("HideButton");
        videoButton.SetActive(false);
        videoButtonBG.SetActive(true);
        showingButton = false;

        Debug.Log("Video button hide button chartboost");
    }

    public void PlayAd()
    {
        Debug.Log("PlayAds");

        // Hiding clears showingButton, so Update resumes polling and can show the button again for
        // the next video.
        HideButton();
        DisableButtons();
        // Cleared before the video starts, so GiveCredits can pay exactly once for this play.
        _coinsGiven = false;
        // When GiveCredits runs is decided by Appodeal_handler.
        Appodeal_handler.Instance.showRewardedVideo(GiveCredits);

        Debug.Log("Video button PlayAd");
    }


    public void DisableButtons()
    {
       

        Debug.Log(" disable buttons");
        // Colliders are disabled only in buyCreditsScene; in UpgradeScene they stay enabled.
        if (Application.loadedLevelName == "buyCreditsScene")
        {

            foreach (BoxCollider item in _buyButtons)
            {
                Debug.Log(" disable buttons i");
                item.enabled = false;

            }
        }
    }

    /// <summary>
    /// Re-enables every collider in _buyButtons in any scene, unlike DisableButtons.
    /// </summary>
    public void EnableButtons()
    {
        Debug.Log(" enable buttons");
        foreach (BoxCollider item in _buyButtons)
        {

            Debug.Log(" enable buttons i");
            item.enabled = true;
        }

    }

    void OnEnable()
    {
    }

    public void OnDisable()
    {
    }

//give credits
    public void GiveCredits()
    {
        

        // A repeated callback for the same play returns here without paying; only PlayAd resets
        // the flag.
        if (_coinsGiven)
        {
            Debug.Log("chartboost coins given true");
            return;
        }
        else
        {
            _coinsGiven = true;
        }


        // The flag is already set at this point, so a call in another scene still uses up this
        // play's reward.
        if (Application.loadedLevelName != "buyCreditsScene" && Application.loadedLevelName != "UpgradeScene")
        {
            Debug.Log("ads : chartboost wrong Application.loadedLevelName" + Application.loadedLevelName);
            return;
        }

        // With a reward of 50 and 100 saved coins, for example, the slot holds 150 and is saved
        // before the alert appears.
        int totalCoins = Appodeal_handler.Instance.RewardedVideoLollipops;
        UpgradeHelper.GetPlayerSlotSettings()._coins += totalCoins;
        UpgradeHelper.SaveSlot();
        //Charboost buttons not needed now
        videoButton.SetActive(false);
        videoButtonBG.SetActive(true);
        showingButton = false;

        _alertTextThanks.ShowText(Language.Get("Thank you. You received") + " " + totalCoins + " " + Language.Get("Coins"));

        if (Application.loadedLevelName == "UpgradeScene")
        {
            // On UpgradeScene, the first UpgradeSettingsBehaviour found is asked to update its
            // coin and crystal sprites.
            FindObjectOfType<UpgradeSettingsBehaviour>().UpdateCoinCrystalSprites();
        }

    }
}

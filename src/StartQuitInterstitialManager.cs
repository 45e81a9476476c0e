using UnityEngine;

public class StartQuitInterstitialManager : MonoBehaviour, StartApp.StartAppWrapper.AdEventListener
{
    private int _level = 0;
    private bool _purchaseDone = false;
    public int _lvlWhenToShowAds = 3;

    void Start()
    {
        #if UNITY_ANDROID == true
        RequestAndDisplayInterstitial();
        #endif
    }

    public void RequestAndDisplayInterstitial()
    {
        _purchaseDone = PlayerPrefs.GetInt("PURCHASE_DONE",0) == 1;

        
        Debug.Log("StartApp request Ad");
        if (!_purchaseDone)
        {
            Debug.Log("StartApp load Ad");

            StartApp.StartAppWrapper.loadAd(this);

                       
        }
    }

    public void onReceiveAd()
    {
        Debug.Log("StartApp loaded and show Ad");
        StartApp.StartAppWrapper.showAd();
    }

    public void onFailedToReceiveAd()
    {
        Debug.Log("StartApp failed loading Ad");
    }

    public void CancelAds()
    {
    }
}

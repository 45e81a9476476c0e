/*
 * Returns an Android Appodeal client as the IAppodealAdsClient implementation, whatever the
 * platform.
 */
using UnityEngine;
using AppodealAds.Unity.Android;
using AppodealAds.Unity.Common;

namespace AppodealAds.Unity
{
    class AppodealAdsClientFactory
    {
        static internal IAppodealAdsClient GetAppodealAdsClient()
        {
            return new AndroidAppodealClient();
        }
    }
}

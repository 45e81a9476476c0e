// Stand-in for the Appodeal Unity plugin (not the real SDK): the static Appodeal API, handing each call to the
// client from the game's AppodealAdsClientFactory.
using AppodealAds.Unity.Common;

namespace AppodealAds.Unity.Api
{
    public static class Appodeal
    {
        public const int INTERSTITIAL = 1;
        public const int SKIPPABLE_VIDEO = 2;
        public const int REWARDED_VIDEO = 4;
        public const int INTERSTITIAL_AND_VIDEO = INTERSTITIAL | SKIPPABLE_VIDEO;

        static IAppodealAdsClient _client;

        static IAppodealAdsClient Client
        {
            get
            {
                if (_client == null)
                    _client = AppodealAdsClientFactory.GetAppodealAdsClient();
                return _client;
            }
        }

        public static void requestAndroidMPermissions(IPermissionGrantedListener listener) { Client.requestAndroidMPermissions(listener); }
        public static void setLogging(bool logging) { Client.setLogging(logging); }
        public static void setTesting(bool test) { Client.setTesting(test); }
        public static void disableNetwork(string network) { Client.disableNetwork(network); }
        public static void confirm(int adTypes) { Client.confirm(adTypes); }
        public static void disableLocationPermissionCheck() { Client.disableLocationPermissionCheck(); }
        public static void initialize(string appKey, int adTypes) { Client.initialize(appKey, adTypes); }
        public static void setInterstitialCallbacks(IInterstitialAdListener listener) { Client.setInterstitialCallbacks(listener); }
        public static void setSkippableVideoCallbacks(ISkippableVideoAdListener listener) { Client.setSkippableVideoCallbacks(listener); }
        public static void setRewardedVideoCallbacks(IRewardedVideoAdListener listener) { Client.setRewardedVideoCallbacks(listener); }
        public static bool show(int adTypes) { return Client.show(adTypes); }
        public static bool isLoaded(int adTypes) { return Client.isLoaded(adTypes); }
        public static void cache(int adTypes) { Client.cache(adTypes); }
    }
}

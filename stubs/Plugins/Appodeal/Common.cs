// Stand-in for the Appodeal Unity plugin (not the real SDK): the client interface and the listener interfaces.
namespace AppodealAds.Unity.Common
{
    public interface IInterstitialAdListener
    {
        void onInterstitialLoaded();
        void onInterstitialShown();
        void onInterstitialClosed();
    }

    public interface ISkippableVideoAdListener
    {
        void onSkippableVideoLoaded();
        void onSkippableVideoShown();
        void onSkippableVideoClosed();
    }

    public interface IRewardedVideoAdListener
    {
        void onRewardedVideoLoaded();
        void onRewardedVideoShown();
        void onRewardedVideoFinished(int amount, string name);
        void onRewardedVideoClosed();
    }

    public interface IPermissionGrantedListener
    {
        void writeExternalStorageResponse(int result);
        void accessCoarseLocationResponse(int result);
    }

    public interface IAppodealAdsClient
    {
        void requestAndroidMPermissions(IPermissionGrantedListener listener);
        void setLogging(bool logging);
        void setTesting(bool test);
        void disableNetwork(string network);
        void confirm(int adTypes);
        void disableLocationPermissionCheck();
        void initialize(string appKey, int adTypes);
        void setInterstitialCallbacks(IInterstitialAdListener listener);
        void setSkippableVideoCallbacks(ISkippableVideoAdListener listener);
        void setRewardedVideoCallbacks(IRewardedVideoAdListener listener);
        bool show(int adTypes);
        bool isLoaded(int adTypes);
        void cache(int adTypes);
    }
}

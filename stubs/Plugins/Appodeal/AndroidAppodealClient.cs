// Stand-in for the Appodeal Unity plugin (not the real SDK): the Android client, here a local ad network.
// initialize caches the ad types asked for; cache loads a type and tells its listener; show plays a loaded ad
// (Shown, then Finished for a rewarded video, then Closed), then loads that type again as cache does; with nothing
// loaded show returns false.
using System;
using System.Collections.Generic;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;

namespace AppodealAds.Unity.Android
{
    public class AndroidAppodealClient : IAppodealAdsClient
    {
        const int RewardAmount = 1;
        const string RewardCurrency = "reward";
        static readonly int[] Types = { Appodeal.INTERSTITIAL, Appodeal.SKIPPABLE_VIDEO, Appodeal.REWARDED_VIDEO };

        int _loaded;
        IInterstitialAdListener _interstitial;
        ISkippableVideoAdListener _skippable;
        IRewardedVideoAdListener _rewarded;

        static string Name(int type)
        {
            return type == Appodeal.INTERSTITIAL ? "INTERSTITIAL" : type == Appodeal.SKIPPABLE_VIDEO ? "SKIPPABLE_VIDEO" : "REWARDED_VIDEO";
        }

        static string Names(int adTypes)
        {
            List<string> names = new List<string>();
            foreach (int t in Types)
                if ((adTypes & t) != 0)
                    names.Add(Name(t));
            return string.Join("|", names);
        }

        public void requestAndroidMPermissions(IPermissionGrantedListener listener)
        {
            Console.WriteLine("[Appodeal] permissions granted");
            // Both responses arrive at once with 0 and nobody is asked, whereas Android asks the
            // user before it grants a permission.
            listener.writeExternalStorageResponse(0);
            listener.accessCoarseLocationResponse(0);
        }

        /// <summary>
        /// setTesting and disableNetwork only print here and change nothing cache or show do,
        /// unlike the SDK, where they turn on test ads and stop the named network.
        /// </summary>
        public void setLogging(bool logging) { Console.WriteLine("[Appodeal] logging " + logging); }
        public void setTesting(bool test) { Console.WriteLine("[Appodeal] testing " + test); }
        public void disableNetwork(string network) { Console.WriteLine("[Appodeal] network disabled: " + network); }
        public void confirm(int adTypes) { Console.WriteLine("[Appodeal] confirmed " + Names(adTypes)); }
        public void disableLocationPermissionCheck() { Console.WriteLine("[Appodeal] location permission check disabled"); }

        public void initialize(string appKey, int adTypes)
        {
            Console.WriteLine("[Appodeal] initialized " + appKey + " for " + Names(adTypes));
            cache(adTypes);
        }

        public void setInterstitialCallbacks(IInterstitialAdListener listener) { _interstitial = listener; }
        public void setSkippableVideoCallbacks(ISkippableVideoAdListener listener) { _skippable = listener; }
        public void setRewardedVideoCallbacks(IRewardedVideoAdListener listener) { _rewarded = listener; }

        public bool isLoaded(int adTypes)
        {
            return (_loaded & adTypes) != 0;
        }

        public void cache(int adTypes)
        {
            foreach (int t in Types)
            {
                if ((adTypes & t) == 0)
                    continue;
                // Loading here always succeeds and fires the loaded callback before cache returns,
                // whereas the SDK loads over the network later and may fail.
                _loaded |= t;
                Console.WriteLine("[Appodeal] loaded " + Name(t));
                if (t == Appodeal.INTERSTITIAL && _interstitial != null) _interstitial.onInterstitialLoaded();
                if (t == Appodeal.SKIPPABLE_VIDEO && _skippable != null) _skippable.onSkippableVideoLoaded();
                if (t == Appodeal.REWARDED_VIDEO && _rewarded != null) _rewarded.onRewardedVideoLoaded();
            }
        }

        public bool show(int adTypes)
        {
            foreach (int t in Types)
            {
                if ((adTypes & _loaded & t) == 0)
                    continue;
                _loaded &= ~t;
                Console.WriteLine("[Appodeal] shown " + Name(t));
                if (t == Appodeal.INTERSTITIAL && _interstitial != null)
                {
                    _interstitial.onInterstitialShown();
                    _interstitial.onInterstitialClosed();
                }
                if (t == Appodeal.SKIPPABLE_VIDEO && _skippable != null)
                {
                    _skippable.onSkippableVideoShown();
                    _skippable.onSkippableVideoClosed();
                }
                if (t == Appodeal.REWARDED_VIDEO && _rewarded != null)
                {
                    _rewarded.onRewardedVideoShown();
                    _rewarded.onRewardedVideoFinished(RewardAmount, RewardCurrency);
                    _rewarded.onRewardedVideoClosed();
                }
                cache(t);
                return true;
            }
            Console.WriteLine("[Appodeal] nothing loaded to show for " + Names(adTypes));
            return false;
        }
    }
}

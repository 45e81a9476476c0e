// Stand-in for the StartApp Android plugin (not the real SDK): a local interstitial network; loadAd answers the
// listener's onReceiveAd, showAd prints the loaded ad as shown.
using System;

namespace StartApp
{
    public static class StartAppWrapper
    {
        public interface AdEventListener
        {
            void onReceiveAd();
        }

        static bool _loaded;

        public static void loadAd(AdEventListener listener)
        {
            _loaded = true;
            Console.WriteLine("[StartApp] ad loaded");
            listener.onReceiveAd();
        }

        public static void showAd()
        {
            Console.WriteLine(_loaded ? "[StartApp] interstitial shown" : "[StartApp] no ad loaded to show");
            _loaded = false;
        }
    }
}

// Stand-in for the StartApp Android plugin (not the real SDK): a local interstitial network; loadAd answers the
// listener's onReceiveAd, showAd prints the ad as shown (the game shows it only from onReceiveAd).
using System;

namespace StartApp
{
    public static class StartAppWrapper
    {
        public interface AdEventListener
        {
            void onReceiveAd();
        }

        public static void loadAd(AdEventListener listener)
        {
            Console.WriteLine("[StartApp] ad loaded");
            listener.onReceiveAd();
        }

        public static void showAd()
        {
            Console.WriteLine("[StartApp] interstitial shown");
        }
    }
}

// A stand-in for the AdMob plugin: it does the plugin's visible work with no network, writing a
// line to standard output for each call. No ad is fetched or shown for real.
using System;
using System.Collections.Generic;

namespace admob
{
    public delegate void AdmobEventHandler(string eventName, string msg);

    public enum AdmobGender { MALE }

    public enum AdSize { Banner }

    public enum AdPosition { TOP_CENTER, BOTTOM_CENTER }

    public static class AdmobEvent
    {
        public const string onAdClosed = "onAdClosed";
    }

    public class Admob
    {
        static Admob instance;
        bool interstitialReady;
        // The banners on screen, by name.
        public readonly Dictionary<string, AdPosition> banners = new Dictionary<string, AdPosition>();

        public event AdmobEventHandler bannerEventHandler;
        public event AdmobEventHandler interstitialEventHandler;
        public event AdmobEventHandler rewardedVideoEventHandler;
        public event AdmobEventHandler nativeBannerEventHandler;

        public static Admob Instance()
        {
            return instance ??= new Admob();
        }

        /// <summary>
        /// Drops the instance and its subscribers, as when the game is started anew.
        /// </summary>
        public static void Reset()
        {
            instance = null;
        }

        public void initAdmob(string bannerId, string interstitialId)
        {
            Console.WriteLine("admob: init");
        }

        public void setGender(AdmobGender gender)
        {
            Console.WriteLine("admob: gender " + gender);
        }

        public bool isInterstitialReady()
        {
            return interstitialReady;
        }

        public void loadInterstitial()
        {
            interstitialReady = true;
            Console.WriteLine("admob: interstitial loaded");
        }

        /// <summary>
        /// Shows a loaded interstitial, which the player then closes.
        /// </summary>
        public void showInterstitial()
        {
            if (!interstitialReady)
                return;
            interstitialReady = false;
            Console.WriteLine("admob: interstitial shown");
            interstitialEventHandler?.Invoke(AdmobEvent.onAdClosed, "");
        }

        public void showBannerRelative(AdSize size, AdPosition position, int marginY, string name)
        {
            banners[name] = position;
            Console.WriteLine("admob: banner " + name + " shown at " + position);
        }

        public void removeBanner(string name)
        {
            banners.Remove(name);
            Console.WriteLine("admob: banner " + name + " removed");
        }
    }
}

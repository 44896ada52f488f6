// Stand-in for the ad SDKs the scripts call: Unity Ads (UnityEngine.Advertisements), AdMob (admob),
// Heyzap and AppLovin. No ad network is reachable here: no ad is ever ready, a show only logs that it
// was asked, and AdMob keeps the names of the native banners shown and not yet removed.
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static void Initialize(string gameId) => Debug.Log("Unity Ads: initialize " + gameId);
        /// <summary>
        /// Always false here, so a script that shows an ad only when one is ready never shows any.
        /// Unity Ads returns true once an ad has loaded.
        /// </summary>
        public static bool IsReady() => false;
        /// <summary>
        /// Only logs; Unity Ads would display an ad.
        /// </summary>
        public static void Show() => Debug.Log("Unity Ads: show asked");
    }
}

namespace admob
{
    public class AdSize
    {
        public readonly int width, height;
        public AdSize(int width, int height) { this.width = width; this.height = height; }
    }

    public static class AdPosition
    {
        public const int TOP_LEFT = 0, TOP_RIGHT = 1, MIDDLE_CENTER = 2, BOTTOM_LEFT = 3, BOTTOM_RIGHT = 4;
    }

    public class Admob
    {
        static readonly Admob instance = new Admob();
        public readonly HashSet<string> nativeBanners = new HashSet<string>();
        public static Admob Instance() => instance;
        public void initAdmob(string bannerId, string interstitialId) => Debug.Log("AdMob: initialize " + interstitialId);
        public void loadInterstitial() => Debug.Log("AdMob: load interstitial");
        public void showInterstitial() => Debug.Log("AdMob: show interstitial asked");

        public void showNativeBannerRelative(AdSize size, int position, int marginY, string adUnitId, string name)
        {
            Debug.Log($"AdMob: native banner {name} {size.width}x{size.height} at {position}");
            nativeBanners.Add(name);
        }

        public void removeNativeBanner(string name)
        {
            Debug.Log("AdMob: remove native banner " + name);
            nativeBanners.Remove(name);
        }
    }
}

namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 0;
        public static void Start(string publisherId, int flags) => Debug.Log("Heyzap: start " + publisherId);
    }

    public static class HZInterstitialAd
    {
        public static void Fetch() => Debug.Log("Heyzap: fetch interstitial");
        public static bool isAvailable() => false;
        public static void Show() => Debug.Log("Heyzap: show interstitial asked");
    }
}

public static class AppLovin
{
    public static void SetSdkKey(string key) => Debug.Log("AppLovin: sdk key " + key);
    public static void InitializeSdk() => Debug.Log("AppLovin: initialize");
    public static void PreloadInterstitial() => Debug.Log("AppLovin: preload interstitial");
    public static bool IsPreloadedInterstitialVideo() => false;
    public static void ShowInterstitial() => Debug.Log("AppLovin: show interstitial asked");
}

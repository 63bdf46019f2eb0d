// Stand-ins for the ad SDKs, Google Mobile Ads (GoogleMobileAds.Api), Chartboost (ChartboostSDK) and
// Unity Ads (UnityEngine.Advertisements), written from AdManager's calls. No network is reached:
// a load fills at once, a shown video is used up, and every show or hide is written to the log
// with the network and what it showed.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public enum AdPosition
    {
        Bottom
    }

    /// <summary>
    /// Shows itself when it loads, as a banner does, then tells OnAdLoaded.
    /// </summary>
    public class BannerView
    {
        public event EventHandler<EventArgs> OnAdLoaded;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { }

        public void LoadAd(AdRequest request)
        {
            Show();
            if (OnAdLoaded != null)
                OnAdLoaded(this, EventArgs.Empty);
        }

        public void Show() { Debug.Log("AdMob: banner shown"); }

        public void Hide() { Debug.Log("AdMob: banner hidden"); }
    }

    public class InterstitialAd
    {
        bool loaded;

        public InterstitialAd(string adUnitId) { }

        public void LoadAd(AdRequest request) { loaded = true; }

        public void Show()
        {
            if (loaded)
                Debug.Log("AdMob: interstitial shown");
            loaded = false;
        }
    }
}

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation("Default");
        readonly string name;

        CBLocation(string name) { this.name = name; }

        public override string ToString() { return name; }
    }

    public enum CBImpressionError
    {
    }

    public static class Chartboost
    {
        static readonly HashSet<CBLocation> videos = new HashSet<CBLocation>();

#pragma warning disable 67 // events of the SDK's that nothing here raises
        public static event Action<CBLocation, CBImpressionError> didFailToLoadRewardedVideo;
        public static event Action<CBLocation> didDismissRewardedVideo, didCloseRewardedVideo, didClickRewardedVideo;
        public static event Action<CBLocation, int> didCompleteRewardedVideo;
#pragma warning restore 67
        public static event Action<CBLocation> didCacheRewardedVideo, didDisplayRewardedVideo;

        /// <summary>
        /// The flag is ignored in this stub: a shown rewarded video is not cached again, whereas
        /// Chartboost with auto-caching on fetches the next one itself.
        /// </summary>
        public static void setAutoCacheAds(bool autoCacheAds) { }

        /// <summary>
        /// This stub caches nothing, unlike Chartboost, which fetches an interstitial for the
        /// location; showInterstitial below logs a showing whether or not this was called.
        /// </summary>
        public static void cacheInterstitial(CBLocation location) { }

        public static void cacheRewardedVideo(CBLocation location)
        {
            videos.Add(location);
            if (didCacheRewardedVideo != null)
                didCacheRewardedVideo(location);
        }

        public static bool hasRewardedVideo(CBLocation location) { return videos.Contains(location); }

        public static void showInterstitial(CBLocation location) { Debug.Log("Chartboost: interstitial shown at " + location); }

        public static void showRewardedVideo(CBLocation location)
        {
            videos.Remove(location);
            Debug.Log("Chartboost: rewarded video shown at " + location);
            if (didDisplayRewardedVideo != null)
                didDisplayRewardedVideo(location);
        }
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static bool ready;

        public static void Initialize(string gameId) { ready = true; }

        public static bool IsReady() { return ready; }

        public static void Show()
        {
            ready = false;
            Debug.Log("Unity Ads: video shown");
        }
    }
}

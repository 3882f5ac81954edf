// Stands in for Unity Ads (UnityEngine.Advertisements) and AdMob (GoogleMobileAds.Api): no ad is
// fetched or shown. Unity Ads is always ready and answers Finished, or the result a test sets.
// AdMob keeps whether the banner shows and how many interstitials were shown.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        /// <summary>What the next ads answer; only a test's own call changes it.</summary>
        public static ShowResult Result = ShowResult.Finished;

        public static bool IsReady(string placementId) => true;

        public static void Show(string placementId, ShowOptions options)
        {
            options?.resultCallback?.Invoke(Result);
        }
    }
}

namespace GoogleMobileAds.Api
{
    public enum AdPosition
    {
        Top,
        Bottom
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class BannerView
    {
        public string AdUnitId { get; }
        public bool Showing { get; private set; }

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            AdUnitId = adUnitId;
        }

        /// <summary>A loaded banner shows until it is hidden.</summary>
        public void LoadAd(AdRequest request) => Showing = true;

        public void Show() => Showing = true;

        public void Hide() => Showing = false;
    }

    public class InterstitialAd
    {
        bool loaded;

        public string AdUnitId { get; }
        public int Shown { get; private set; }

        public InterstitialAd(string adUnitId)
        {
            AdUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request) => loaded = true;

        public bool IsLoaded() => loaded;

        /// <summary>An interstitial shows once; the next needs a new load.</summary>
        public void Show()
        {
            if (!loaded)
                return;
            loaded = false;
            Shown++;
        }
    }
}

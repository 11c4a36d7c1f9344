// Stand-ins for the ad SDKs that adstest calls: Google Mobile Ads, Unity Ads and Chartboost. Ad services
// are not rebuilt: no ad is fetched; each call prints one line and keeps its state readable.
using System;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static bool Initialized;

        public static void Initialize(string appId)
        {
            Console.WriteLine("MobileAds initialized " + appId);
            Initialized = true;
        }
    }

    public enum AdSize { Banner }

    public enum AdPosition { Bottom }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class BannerView
    {
        readonly string adUnitId;
        public bool Shown;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position) => this.adUnitId = adUnitId;

        public void LoadAd(AdRequest request)
        {
            Console.WriteLine("Banner loaded " + adUnitId);
        }

        public void Show()
        {
            Console.WriteLine("Banner shown");
            Shown = true;
        }

        public void Hide()
        {
            Console.WriteLine("Banner hidden");
            Shown = false;
        }
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;
        public bool Shown;

        public InterstitialAd(string adUnitId) => this.adUnitId = adUnitId;

        public void LoadAd(AdRequest request)
        {
            Console.WriteLine("Interstitial loaded " + adUnitId);
            loaded = true;
        }

        public bool IsLoaded() => loaded;

        public void Show()
        {
            Console.WriteLine("Interstitial shown");
            Shown = true;
        }
    }
}

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool Initialized;

        public static void Initialize(string gameId)
        {
            Console.WriteLine("Unity Ads initialized " + gameId);
            Initialized = true;
        }

        // A video is ready once the SDK has started.
        public static bool IsReady(string placementId) => Initialized;

        public static void Show(string placementId, ShowOptions showOptions)
        {
            var result = IsReady(placementId) ? ShowResult.Finished : ShowResult.Failed;
            Console.WriteLine("Unity Ads " + placementId + ": " + result);
            showOptions.resultCallback(result);
        }
    }
}

namespace ChartboostSDK
{
    public static class Chartboost
    {
        public static bool Initialized;

        public static void CreateWithAppId(string appId, string appSignature)
        {
            Console.WriteLine("Chartboost started " + appId);
            Initialized = true;
        }
    }
}

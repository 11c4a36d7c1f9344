using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;
using ChartboostSDK;

/// <summary>
/// The game's ads, reached through Instance: an AdMob banner and interstitial, a Unity Ads rewarded
/// video and Chartboost.
/// </summary>
public class adstest : MonoBehaviour
{
    public static adstest Instance;

    public string admobAppId, admobBannerId, admobInterstitialId;
    public string unityGameId, rewardedVideoPlacement = "rewardedVideo";
    public string chartboostAppId, chartboostAppSignature;

    public BannerView bannerView;
    public InterstitialAd interstitial;

    void Awake()
    {
        Instance = this;
    }

    public void InitGoogleAdsSDK()
    {
        MobileAds.Initialize(admobAppId);
    }

    public void Initunity_videoAd()
    {
        Advertisement.Initialize(unityGameId);
    }

    public void InitChartBoost()
    {
        Chartboost.CreateWithAppId(chartboostAppId, chartboostAppSignature);
    }

    public void ShowAdmobBanner()
    {
        bannerView = new BannerView(admobBannerId, AdSize.Banner, AdPosition.Bottom);
        bannerView.LoadAd(new AdRequest.Builder().Build());
        bannerView.Show();
    }

    public void initAdmobInterstitial()
    {
        interstitial = new InterstitialAd(admobInterstitialId);
        interstitial.LoadAd(new AdRequest.Builder().Build());
    }

    public void ShowAdmobInterstitial()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
    }

    public void HideBannerAd()
    {
        bannerView.Hide();
    }

    // A video that is not ready hands Failed to the callback.
    public IEnumerator ShowRewardedAd(Action<ShowResult> callBack)
    {
        if (!Advertisement.IsReady(rewardedVideoPlacement))
        {
            callBack(ShowResult.Failed);
            yield break;
        }
        Advertisement.Show(rewardedVideoPlacement, new ShowOptions { resultCallback = callBack });
    }
}

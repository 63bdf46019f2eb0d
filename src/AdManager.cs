using System;
using System.Collections.Generic;
using UnityEngine;

using GoogleMobileAds.Api;
using ChartboostSDK;
using UnityEngine.Advertisements;
public class AdManager : Singleton<AdManager>
{
	 //------------------------------------- UNITY ADVERTISEMENT -------------------------------------
    [Header("Unity Ads")]
    [SerializeField] string UnityAdsAndroid;
    [SerializeField] string UnityAdsIOS;

    //------------------------------------- ADMOB-------------------------------------
    [Space(15)]
    [Header("Admob")]
    [Header("Interstitial")]
    [SerializeField] string AdmobInterstitialAndroid;
    [SerializeField] string AdmobInterstitialIOS;
    [Header("Interstitial")]
    [SerializeField] string AdmobBannerAndroid;
    [SerializeField] string AdmobBannerIOS;
    BannerView bannerView;
    InterstitialAd interstitial;

    Dictionary<AdPlacement, AdToShow> AdsDictionary;

	public AdManager()
	{
		AdsDictionary = new Dictionary<AdPlacement, AdToShow>()
        {
            {AdPlacement.Ad_Splash,AdToShow.None },
            {AdPlacement.Ad_Menu,AdToShow.None },
            {AdPlacement.Ad_TeamSelect,AdToShow.None },
            {AdPlacement.Ad_MatchStart,AdToShow.None },
            {AdPlacement.Ad_HalfTime,AdToShow.CBInterstitial },
            {AdPlacement.Ad_MatchOver,AdToShow.UnityVideo },
            {AdPlacement.Ad_Pause , AdToShow.CBInterstitial },
        };
	}

    void Start()
    {
        initializeAds();
        DontDestroyOnLoad(this);
        RemoteSettings.Updated += new RemoteSettings.UpdatedEventHandler(HandleRemoteUpdate);
    }

    private void initializeAds()
    {
        initAdMob();
        initCB();
        initUnityAds();
    }

    void HandleRemoteUpdate()
    {

        AdsDictionary[AdPlacement.Ad_Splash] = adsRemoteSetting(AdPlacement.Ad_Splash, AdsDictionary[AdPlacement.Ad_Splash]);
        AdsDictionary[AdPlacement.Ad_Menu] = adsRemoteSetting(AdPlacement.Ad_Menu, AdsDictionary[AdPlacement.Ad_Menu]);
        AdsDictionary[AdPlacement.Ad_TeamSelect] = adsRemoteSetting(AdPlacement.Ad_TeamSelect, AdsDictionary[AdPlacement.Ad_TeamSelect]);
        AdsDictionary[AdPlacement.Ad_MatchStart] = adsRemoteSetting(AdPlacement.Ad_MatchStart, AdsDictionary[AdPlacement.Ad_MatchStart]);
        AdsDictionary[AdPlacement.Ad_HalfTime] = adsRemoteSetting(AdPlacement.Ad_HalfTime, AdsDictionary[AdPlacement.Ad_HalfTime]);
        AdsDictionary[AdPlacement.Ad_MatchOver] = adsRemoteSetting(AdPlacement.Ad_MatchOver, AdsDictionary[AdPlacement.Ad_MatchOver]);
        AdsDictionary[AdPlacement.Ad_Pause] = adsRemoteSetting(AdPlacement.Ad_Pause, AdsDictionary[AdPlacement.Ad_Pause]);
    }


    private AdToShow adsRemoteSetting(AdPlacement key, AdToShow defaultValue)
    {
        string value = RemoteSettings.GetString(key.ToString(), defaultValue.ToString());
        return value.ToEnum<AdToShow>();
    }

	public void ShowAd(AdPlacement placement)
	{
        switch (AdsDictionary[placement])
        {
            case AdToShow.None:
                {
                    break;
                }
            case AdToShow.AdmobInterstitial:
                {
                    showAdMobInterstitial();
                    break;
                }
            case AdToShow.CBInterstitial:
                {
                    showAndCacheCBInterstitial();
                    break;
                }
            case AdToShow.CBVideo:
                {
                    if (CBVideoLoaded)
                    {
                        Chartboost.showRewardedVideo(CBLocation.Default);
                    }
                    else
                    {
                        showAndCacheCBInterstitial();
                    }
                    break;
                }
            case AdToShow.UnityVideo:
                {
                    if (Advertisement.IsReady())
                    {
                        Advertisement.Show();
                    }
                    else
                    {
                        showAndCacheCBInterstitial();
                    }
                    break;
                }
        }
    }

    #region ADMOB_INTERSTITIAL
    void initAdMob()
    {
        RequestAdmobBanner();
        RequestAdmobInterstitial();
    }

    #region  ADMOB_BANNER_AD
    private void RequestAdmobBanner()
    {
        string adUnitId = string.Empty;
        #if UNITY_ANDROID
               adUnitId = AdmobBannerAndroid;
        #elif UNITY_IPHONE
                              adUnitId = AdmobBannerIOS;
        #else
               adUnitId = AdmobBannerAndroid;
        #endif
        
        bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);
        bannerView.OnAdLoaded += HandleAdmobBannerOnAdLoaded;
        AdRequest request = new AdRequest.Builder().Build();
        bannerView.LoadAd(request);
    }

    public void HandleAdmobBannerOnAdLoaded(object sender, EventArgs args)
    {
        showAdmobBanner(false);
    }

    public void showAdmobBanner(bool flag)
    {
        if (flag)
        {
            bannerView.Show();
        }
        else
        {
            bannerView.Hide();
        }
    }
    #endregion

    #region ADMOB_INTERSTITIAL_AD
    private void RequestAdmobInterstitial()
    {
        string adUnitId = string.Empty;
        #if UNITY_ANDROID
                               adUnitId = AdmobInterstitialAndroid;
        #elif UNITY_IPHONE
                              adUnitId = AdmobInterstitialIOS;
        #else
                               adUnitId = AdmobInterstitialAndroid;
        #endif
        interstitial = new InterstitialAd(adUnitId);
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
    }

    public void showAdMobInterstitial()
    {
        interstitial.Show();
        RequestAdmobInterstitial();
    }

    #endregion
    #endregion

    #region UNITY_AD
    void initUnityAds()
    {
        #if UNITY_IPHONE
        Advertisement.Initialize(UnityAdsIOS);
        #else
        Advertisement.Initialize(UnityAdsAndroid);
        #endif
    }
    #endregion

    #region CHART_BOOST
    private void initCB()
    {
        Chartboost.setAutoCacheAds(true);
        initCBCallbacks();
    }

    #region  CB_INTERSTITIAL
    void showAndCacheCBInterstitial()
    {
        Chartboost.showInterstitial(CBLocation.Default);
    }
    #endregion
    #region  CB_VIDEO
    void initCBCallbacks()
    {
        Chartboost.didFailToLoadRewardedVideo += didFailToLoadRewardedVideo;
        Chartboost.didDismissRewardedVideo += didDismissRewardedVideo;
        Chartboost.didCloseRewardedVideo += didCloseRewardedVideo;
        Chartboost.didClickRewardedVideo += didClickRewardedVideo;
        Chartboost.didCacheRewardedVideo += didCacheRewardedVideo;
        Chartboost.didCompleteRewardedVideo += didCompleteRewardedVideo;
        Chartboost.didDisplayRewardedVideo += didDisplayRewardedVideo;

        Chartboost.cacheInterstitial(CBLocation.Default);
        Chartboost.cacheRewardedVideo(CBLocation.Default);
    }

    void didFailToLoadRewardedVideo(CBLocation location, CBImpressionError error)
    {
        Debug.Log(string.Format("didFailToLoadRewardedVideo: {0} at location {1}", error, location));
    }

    void didDismissRewardedVideo(CBLocation location)
    {
        Debug.Log("didDismissRewardedVideo: " + location);
    }

    void didCloseRewardedVideo(CBLocation location)
    {
        Debug.Log("didCloseRewardedVideo: " + location);
    }

    void didClickRewardedVideo(CBLocation location)
    {
        Debug.Log("didClickRewardedVideo: " + location);
    }

    void didCacheRewardedVideo(CBLocation location)
    {
        Debug.Log("didCacheRewardedVideo: " + location);
    }

    void didCompleteRewardedVideo(CBLocation location, int reward)
    {
        Debug.Log(string.Format("didCompleteRewardedVideo: reward {0} at location {1}", reward, location));
    }

    void didDisplayRewardedVideo(CBLocation location)
    {
        Debug.Log("didDisplayRewardedVideo: " + location);
    }

    void didCacheInPlay(CBLocation location)
    {
        Debug.Log("didCacheInPlay called: " + location);
    }


    public bool CBVideoLoaded
    {
        get
        {
            return Chartboost.hasRewardedVideo(CBLocation.Default);
        }
    }

    #endregion

    #endregion


}

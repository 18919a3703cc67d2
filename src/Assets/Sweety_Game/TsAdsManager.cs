/*
 * The first Start to run copies the Inspector settings into static fields, then creates and shows
 * an AdMob banner, loads an AdMob interstitial, initializes Unity Ads and caches a Chartboost
 * interstitial. The enums are copied as their names. The static helpers use these static objects,
 * so other code can show ads, hide the banner or open store pages without a reference. They only
 * work after that first Start; before it, banner and interstitial are null.
 */
using ChartboostSDK;
using GoogleMobileAds.Api;
using System;
using UnityEngine;
using UnityEngine.Advertisements;

public class TsAdsManager : MonoBehaviour
{

    [Space(20f)]
    public AMPosition BannerPosition;

    [Space(20f)]
    public AccountName GameAccount;

    [Space(20f)]
    public GameType GameGenre;

    public bool IOSBannerTest;

    static string AMBannerLoc = null;

    static string AMInterstitialLoc;

    static string AndroidUnityIDLoc;

    static string IOSUnityIDLoc;

    static string AppleUrlLoc;

    static string BannerPosLoc;

    static string GooglePackageLoc;

    static string AccountNameLoc;

    static string GameGenreLoc;

    static bool BannerTestLoc;

    public static bool FirstTimeFlag;

    public static BannerView banner;

    public static InterstitialAd interstitial;

    [Header("Google Ad Id's")]
    public string PSBannerID = string.Empty;

    [Space(8f)]
    public string PSInterstitialID = string.Empty;
    [Space(8f)]
    public string PSUnityID = string.Empty;

    [Space(20f)]
    public string GooglePackage = string.Empty;

    [Header("Apple Ad Id's")]
    [Space(8f)]
    public string APBannerID = string.Empty;

    [Space(8f)]
    public string APInterstitialID = string.Empty;
    [Space(8f)]
    public string APUnityID = string.Empty;

 
    [Space(8f)]
    public string AppleURL = string.Empty;

    private void Start()
    {
        // The flag is static, so once one instance has initialized, later instances skip this
        // block and their Inspector values are ignored.
        if (!TsAdsManager.FirstTimeFlag)
        {
            TsAdsManager.FirstTimeFlag = true;
            // Enum values are stored as their names; InitializeAdmobBanner, createAdRequest and
            // LoadMoreFun compare these strings, so renaming an enum member changes behaviour.
            TsAdsManager.BannerPosLoc = this.BannerPosition.ToString();
            TsAdsManager.AccountNameLoc = this.GameAccount.ToString();
            TsAdsManager.GameGenreLoc = this.GameGenre.ToString();
            TsAdsManager.AMBannerLoc = this.PSBannerID;
            TsAdsManager.AMInterstitialLoc = this.PSInterstitialID;
            TsAdsManager.AndroidUnityIDLoc = this.PSUnityID;
            TsAdsManager.GooglePackageLoc = this.GooglePackage;
            // The static fields must be filled before these calls, because the initializers and
            // createAdRequest read them.
            TsAdsManager.InitializeAdmobBanner();
            TsAdsManager.InitializeAdmobInterstitial();
            this.InitializeUnityAds();
            this.InitializeChartboost();
        }
    }

    private static void InitializeAdmobBanner()
    {
        // Any position name other than "Top" puts the banner at the bottom.
        if (TsAdsManager.BannerPosLoc.Equals("Top"))
        {
            TsAdsManager.banner = new BannerView(TsAdsManager.AMBannerLoc, AdSize.SmartBanner, AdPosition.Top);
        }
        else
        {
            TsAdsManager.banner = new BannerView(TsAdsManager.AMBannerLoc, AdSize.SmartBanner, AdPosition.Bottom);
        }
        TsAdsManager.banner.LoadAd(TsAdsManager.createAdRequest());
        TsAdsManager.banner.Show();
    }

    public static void InitializeAdmobInterstitial()
    {
        // Each call replaces the stored interstitial with a new one and starts loading it;
        // ShowAdmobInterstitial shows whichever one was created last.
        TsAdsManager.interstitial = new InterstitialAd(TsAdsManager.AMInterstitialLoc);
        TsAdsManager.interstitial.LoadAd(TsAdsManager.createAdRequest());
    }

    public static void ShowAdmobInterstitial()
    {
        // Throws NullReferenceException if called before the first Start has created the
        // interstitial.
        TsAdsManager.interstitial.Show();
    }

    private static AdRequest createAdRequest()
    {
        // "Game2D" marks the request for child-directed treatment; "Game3D" and any other genre
        // get a default request.
        if (TsAdsManager.GameGenreLoc.Equals("Game2D"))
        {
            return new AdRequest.Builder().TagForChildDirectedTreatment(true).Build();
        }
        if (TsAdsManager.GameGenreLoc.Equals("Game3D"))
        {
            return new AdRequest.Builder().Build();
        }
        return new AdRequest.Builder().Build();
    }

    public static void VisibleAdmob()
    {
        TsAdsManager.banner.Show();
    }

    public static void HideAdmob()
    {
        TsAdsManager.banner.Hide();
    }

    public void InitializeUnityAds()
    {
        string gameId = TsAdsManager.AndroidUnityIDLoc;
        // On platforms where Unity Ads is not supported, nothing is initialized, and ShowUnityAd
        // then falls back to AdMob.
        if (Advertisement.isSupported)
        {
            Advertisement.Initialize(gameId);
        }
    }

    public static void ShowUnityAd()
    {
        // When Unity Ads has no ad ready, the AdMob interstitial is shown instead.
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
            return;
        }
        TsAdsManager.ShowAdmobInterstitial();
    }

    private void InitializeChartboost()
    {
        // Preloads an interstitial at the default location so that ShowChartboost has one to
        // display.
        Chartboost.cacheInterstitial(CBLocation.Default);
    }

    public static void ShowChartboost()
    {
        Chartboost.showInterstitial(CBLocation.Default);
    }

    public static void RateUs()
    {
        // Does nothing while GameManager's exit dialog flag is set.
        if (!GameManager.Instance.b_ExitDialogEnable)
        {
            // Opens the store page for the package name copied in Start.
            Application.OpenURL("market://details?id=" + TsAdsManager.GooglePackageLoc);
        }
    }

    public static void LoadMoreFun()
    {
        if (!GameManager.Instance.b_ExitDialogEnable)
        {
            // Picks a publisher search by account name; a name that matches no branch opens
            // nothing.
            if (TsAdsManager.AccountNameLoc.Equals("JalvaNex"))
            {
                Application.OpenURL("market://search?q=pub:Example Publisher A");
                return;
            }
            if (TsAdsManager.AccountNameLoc.Equals("DorralorStudio"))
            {
                Application.OpenURL("market://search?q=pub:Example Publisher B");
                return;
            }
            if (TsAdsManager.AccountNameLoc.Equals("BrameFen"))
            {
                Application.OpenURL("market://search?q=pub:Example Publisher C");
                return;
            }
            if (TsAdsManager.AccountNameLoc.Equals("TalriZa"))
            {
                Application.OpenURL("market://search?q=pub:Example Publisher D");
                return;
            }
            if (TsAdsManager.AccountNameLoc.Equals("BrataLio"))
            {
                Application.OpenURL("market://search?q=pub:Example Publisher E");
                return;
            }
            if (TsAdsManager.AccountNameLoc.Equals("SelvaLin"))
            {
                Application.OpenURL("market://search?q=pub:Example Publisher F");
                return;
            }
            if (TsAdsManager.AccountNameLoc.Equals("RenbeBex"))
            {
                Application.OpenURL("market://search?q=pub:Example Publisher G");
            }
        }
    }
}

using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;

/// <summary>
/// Persistent singleton holding the banner and two separate interstitial slots, each with its own
/// ad unit id.
/// </summary>
public class Ads : MonoBehaviour
{
    bool testMode = false;
    string gameId = null;
    string admobAdsId = null;
    string admobExtraAdsId = null;
    string admobBannerAdsId = null;

    InterstitialAd interstial;
    InterstitialAd extraInterstitial;
    BannerView bannerView;
    public static Ads instance;

    private string androidAdmobId = "ca-app-pub-0000000000000000/0000000002";
    private string iosAdmobId = string.Empty;
    private string androidAdmobExtraId = "ca-app-pub-0000000000000000/0000000003";
    private string iosAdmobExtraId = string.Empty;
    private string androidBannerAds = "ca-app-pub-0000000000000000/0000000004";
    private string iosBannerAds = string.Empty;

    /// <summary>
    /// Registers in Awake so Ads.instance is set before any Start that calls Common.CreateAds or
    /// ShowAds.
    /// </summary>
    void Awake()
    {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else if (instance != this)
        {
            Destroy(gameObject);
        }
    }

    // Use this for initialization
    void Start()
    {
        // The Android ids are always used; the iOS fields are never read here.
        admobAdsId = androidAdmobId;
        admobExtraAdsId = androidAdmobExtraId;
        admobBannerAdsId = androidBannerAds;


        // The banner is loaded at the bottom and hidden straight away, so ShowBanner has a loaded
        // view to reveal later.
        RequestBanner(false);
        HideBanner();
    }

    private void RequestBanner(bool isTop)
    {
        // Create a smart banner at the top or the bottom of the screen.
        if (isTop) {
            bannerView = new BannerView(admobBannerAdsId, AdSize.SmartBanner, AdPosition.Top);
        } else { 
            bannerView = new BannerView(admobBannerAdsId, AdSize.SmartBanner, AdPosition.Bottom);
        }
        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the banner with the request.
        bannerView.LoadAd(request);
    }

    public void HideBanner()
    {
        // bannerView is created only in Start, so calling this before Start has run throws.
        this.bannerView.Hide();
    }

    public void ShowBanner()
    {
        this.bannerView.Show();
    }

    // Interstial
    public void RequestInterstitial()
    {
        // Each request destroys and replaces the previous InterstitialAd, so it has to be called
        // again after every show before the next ShowInterstitial.
        if (interstial != null)
        {
            interstial.Destroy();
        }
        interstial = new InterstitialAd(admobAdsId);

        AdRequest request = new AdRequest.Builder().Build();

        // Load the interstitial with the request.
        this.interstial.LoadAd(request);
    }

    public void ShowInterstitial()
    {
        // Throws if RequestInterstitial was never called, because interstial is still null; when
        // the ad has not loaded, nothing happens.
        if (this.interstial.IsLoaded()) {
            this.interstial.Show();
        }
    }

    // Extra Interstial
    public void RequestExtraInterstitial()
    {
        if (extraInterstitial != null)
        {
            extraInterstitial.Destroy();
        }
        extraInterstitial = new InterstitialAd(admobExtraAdsId);

        AdRequest request = new AdRequest.Builder().Build();

        // Load the interstitial with the request.
        this.extraInterstitial.LoadAd(request);
    }

    public void ShowExtraInterstitial()
    {
        // Same rule as ShowInterstitial: RequestExtraInterstitial must have run first.
        if (this.extraInterstitial.IsLoaded())
        {
            this.extraInterstitial.Show();
        }
    }
}

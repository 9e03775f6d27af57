// Stand-in for the Google Mobile Ads plugin (GoogleMobileAds.Api): no ad service is reached. An ad
// loads at once, unless a rewarded video is set to fail, and showing one writes what is shown.
using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Interstitial and rewarded ads keep only a loaded flag, which a load sets and Show or Destroy
    /// clears, so IsLoaded is true only between a load and the next show.
    /// </summary>
    public class MobileAds
    {
        public static void Initialize(string appId)
        {
        }
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdSize
    {
        public static AdSize SmartBanner = new AdSize();
    }

    public enum AdPosition
    {
        Top,
        Bottom
    }

    public class BannerView
    {
        private string adUnitId;
        private AdPosition position;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.position = position;
        }

        public void LoadAd(AdRequest request)
        {
        }

        public void Show()
        {
            Console.WriteLine("Banner " + adUnitId + " shown at " + position);
        }

        public void Hide()
        {
            Console.WriteLine("Banner " + adUnitId + " hidden at " + position);
        }
    }

    public class InterstitialAd
    {
        private string adUnitId;
        private bool loaded;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            Console.WriteLine("Interstitial " + adUnitId + " shown");
            loaded = false;
        }

        public void Destroy()
        {
            loaded = false;
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message;
    }

    public class Reward : EventArgs
    {
        public string Type;
        public double Amount;
    }

    /// <summary>
    /// One shared rewarded video; Show plays it through to the reward and the close.
    /// </summary>
    public class RewardBasedVideoAd
    {
        public static RewardBasedVideoAd Instance = new RewardBasedVideoAd();
        private bool loaded;

        /// <summary>
        /// When set, each load fails with this message, as with no fill or no network.
        /// </summary>
        public string loadError;

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdStarted;
        public event EventHandler<Reward> OnAdRewarded;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        public void LoadAd(AdRequest request, string adUnitId)
        {
            loaded = loadError == null;
            if (loaded)
            {
                OnAdLoaded?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = loadError });
            }
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        /// <summary>
        /// Unlike the plugin, where the events come later while the user watches, this Show raises
        /// opening, started, a fixed reward of one and closed at once, in that order.
        /// </summary>
        public void Show()
        {
            loaded = false;
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            OnAdStarted?.Invoke(this, EventArgs.Empty);
            OnAdRewarded?.Invoke(this, new Reward { Type = "video", Amount = 1 });
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}

using System;
using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Singleton owner of the Google rewarded video; a completed video calls Common.RewardSuccess,
/// which grants extra play time.
/// </summary>
public class AdmobRewardAds : MonoBehaviour
{
    private RewardBasedVideoAd rewardBasedVideo;
    public static AdmobRewardAds Inst;

    private string androidAppId = "ca-app-pub-0000000000000000~0000000000";
    private string androidAdUnitId = "ca-app-pub-0000000000000000/0000000001";

    // Use this for initialization
    void Start()
    {
        // The first instance becomes Inst, but unlike Ads and AudioPlay it is not kept across
        // scene loads.
        if (Inst == null)
        {
            Inst = this;
        }
        else if (Inst != this)
        {
            // Destroy takes effect at frame end, so a duplicate still runs the rest of Start and
            // subscribes its handlers to the shared RewardBasedVideoAd.Instance; OnDestroy removes them.
            Destroy(gameObject);
        }

        // Initialize the Google Mobile Ads SDK.
        MobileAds.Initialize(androidAppId);

        // RewardBasedVideoAd.Instance is one shared object, so handlers added here stay attached
        // until OnDestroy removes them.
        this.rewardBasedVideo = RewardBasedVideoAd.Instance;
        // Called when an ad request has successfully loaded.
        rewardBasedVideo.OnAdLoaded += HandleRewardBasedVideoLoaded;
        // Called when an ad request failed to load.
        rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
        // Called when an ad is shown.
        rewardBasedVideo.OnAdOpening += HandleRewardBasedVideoOpened;
        // Called when the ad starts to play.
        rewardBasedVideo.OnAdStarted += HandleRewardBasedVideoStarted;
        // Called when the user should be rewarded for watching a video.
        rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
        // Called when the ad is closed.
        rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
        // Called when the ad click caused the user to leave the application.
        rewardBasedVideo.OnAdLeavingApplication += HandleRewardBasedVideoLeftApplication;

        // The first load is requested here; each closed video requests the next one.
        this.RequestRewardBasedVideo();
    }

    /// <summary>
    /// Removes this component's handlers, so a reloaded scene's new instance does not reward twice.
    /// </summary>
    void OnDestroy()
    {
        RewardBasedVideoAd.Instance.OnAdLoaded -= HandleRewardBasedVideoLoaded;
        RewardBasedVideoAd.Instance.OnAdFailedToLoad -= HandleRewardBasedVideoFailedToLoad;
        RewardBasedVideoAd.Instance.OnAdOpening -= HandleRewardBasedVideoOpened;
        RewardBasedVideoAd.Instance.OnAdStarted -= HandleRewardBasedVideoStarted;
        RewardBasedVideoAd.Instance.OnAdRewarded -= HandleRewardBasedVideoRewarded;
        RewardBasedVideoAd.Instance.OnAdClosed -= HandleRewardBasedVideoClosed;
        RewardBasedVideoAd.Instance.OnAdLeavingApplication -= HandleRewardBasedVideoLeftApplication;
    }

    private void RequestRewardBasedVideo()
    {
        // Load the rewarded video ad with the request.
        this.rewardBasedVideo.LoadAd(new AdRequest.Builder().Build(), androidAdUnitId);
    }

    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoLoaded event received");
    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoFailedToLoad event received with message: " + args.Message);
    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoOpened event received");
    }

    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoStarted event received");
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoClosed event received");
        this.RequestRewardBasedVideo();
    }

    /// <summary>
    /// This is the only handler that changes game state; the reward type and amount are logged, and
    /// the granted time comes from Common.RewardSuccess.
    /// </summary>
    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        string type = args.Type;
        double amount = args.Amount;
        MonoBehaviour.print(
            "HandleRewardBasedVideoRewarded event received for "
                        + amount.ToString() + " " + type);
        Common.RewardSuccess();
    }

    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoLeftApplication event received");
    }

    /// <summary>
    /// When no video is loaded, as after a failed load, requests one, so the player gets no reward
    /// this time and the next call can show it.
    /// </summary>
    public void CallReward()
    {
        if (this.rewardBasedVideo.IsLoaded())
        {
            this.rewardBasedVideo.Show();
        }
        else
        {
            this.RequestRewardBasedVideo();
        }
    }
}

using System;
using System.IO;
using Xunit;

/// <summary>
/// What the scripts do, tried through the scene that the example builds. The singletons are static,
/// so the scene is built once, and the tests of this one class do not run in parallel.
/// </summary>
public class SceneTests
{
    static string start;

    static SceneTests()
    {
        start = Output(Program.BuildScene);
    }

    static string Output(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    [Fact]
    public void SoundsPlayTheirClips()
    {
        Assert.Equal("Play click\nPlay found\nPlay touch\n",
            Output(() => { Common.ClickSound(); Common.RightSound(); Common.FalseSound(); }));
    }

    [Fact]
    public void SavedValuesReadZeroWhenMissingAndAreSavedOnWrite()
    {
        string key = Guid.NewGuid().ToString();
        Assert.Equal(0, Common.GetInt(key));
        Common.SetInt(key, 7);
        Assert.Equal(7, Common.GetInt(key));
        Assert.Contains(key + "\t7", File.ReadAllText("PlayerPrefs.txt"));
    }

    [Fact]
    public void RateOpensTheStoreLink()
    {
        Assert.Equal("Open " + Common.linkStr + "\n", Output(Common.Rate));
    }

    [Fact]
    public void InterstitialsShowOncePerRequestWithTheirOwnIds()
    {
        Assert.Equal("Interstitial ca-app-pub-0000000000000000/0000000002 shown\n",
            Output(() => { Common.CreateAds(); Common.ShowAds(); Common.ShowAds(); }));
        Assert.Equal("Interstitial ca-app-pub-0000000000000000/0000000003 shown\n",
            Output(() => { Common.CreateExtraAds(); Common.ShowExtraAds(); }));
    }

    [Fact]
    public void BannerIsHiddenAtTheBottomAfterStartAndShownOnCall()
    {
        Assert.Contains("Banner ca-app-pub-0000000000000000/0000000004 hidden at Bottom\n", start);
        Assert.Equal("Banner ca-app-pub-0000000000000000/0000000004 shown at Bottom\n", Output(Ads.instance.ShowBanner));
    }

    [Fact]
    public void RewardedVideoAlternatesProvidersAndAddsTime()
    {
        // A reloaded scene whose first AdMob load fails: the new instance must not add its handlers
        // to the old one's, and asking for a reward must request another video.
        GoogleMobileAds.Api.RewardBasedVideoAd.Instance.loadError = "No fill";
        Output(() =>
        {
            UnityEngine.Object.Destroy(AdmobRewardAds.Inst.gameObject);
            new UnityEngine.GameObject("AdmobRewardAds").AddComponent<AdmobRewardAds>().gameObject.SendMessage("Start");
        });
        GoogleMobileAds.Api.RewardBasedVideoAd.Instance.loadError = null;
        Common.SetInt(Common.KEY_REWARD_COUNT, 1);
        Assert.DoesNotContain("Rewarded", Output(Common.CallReward));
        Common.SetInt(Common.KEY_REWARD_COUNT, 0);
        int time = GameController.Inst.timeLeft;
        for (int count = 1; count <= 4; count++)
        {
            string shown = Output(Common.CallReward);
            Assert.Equal(count % 2 == 1, shown.Contains("Unity Ads video rewardedVideo shown"));
            Assert.Equal(count % 2 == 0, shown.Contains("HandleRewardBasedVideoRewarded"));
            Assert.Equal(count, Common.GetInt(Common.KEY_REWARD_COUNT));
            Assert.Equal(time + 60 * count, GameController.Inst.timeLeft);
        }
    }
}

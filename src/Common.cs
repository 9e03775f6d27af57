/*
 * Static helpers shared by the game: constants and PlayerPrefs keys, integer preferences read and
 * saved immediately, and forwarders to the AudioPlay, Ads, RewardAds and AdmobRewardAds
 * singletons, which must already exist before these helpers run. Rewarded-ad calls pick a provider
 * by the parity of a stored count that RewardSuccess raises before granting extra time through
 * GameController.
 */
using UnityEngine;
using DG.Tweening;

public class Common : MonoBehaviour
{
    public static int LETTER_ODER = 22;
    public static float STD_SC = 0.8f;
    public static float C_SLIDE = 1.7f;
    public static string NUM_SUCCESS = "NUM_SUCCESS";
    public static string FIRST_PLAY = "FIRST_PLAY";
    public static string CURR_LEVEL = "CURR_LEVEL";
    public static int MAX_LEVEL = 915;

    public static float W_RATIO = 0.96f;
    public static float CENTER_R = 0.53f;
    public static float CENTER_R2 = 0.57f;
    public static float TOPBAR_H = 80f;
    public static string KEY_REWARD_COUNT = "REWARD_COUNT";

    public static string linkStr = "https://play.google.com/store/apps/details?id=com.elberio.wsforbeginners";

    public static Color32[] colors = {
        new Color32(232, 74, 95, 240),
        new Color32(255, 132, 124, 240),
        new Color32(249, 212, 35, 240),
        new Color32(167, 34, 110, 240),
        new Color32(108, 91, 123, 240),

        new Color32(53, 92, 125, 240),
        new Color32(89, 79, 79, 240),
        new Color32(84, 121, 128, 240),
        new Color32(69, 173, 168, 240),
        new Color32(157, 224, 173, 240),

        new Color32(229, 252, 194, 240),
        new Color32(252, 157, 154, 240),
        new Color32(249, 205, 173, 240),
        new Color32(200, 200, 169, 240),
        new Color32(225, 245, 196, 240),

        new Color32(237, 229, 116, 240),
        new Color32(252, 145, 58, 240),
        new Color32(47, 149, 153, 240)
    };
    public static Color32 colorBlur = new Color32(167, 167, 167, 119);

    public static int GetInt(string keyStr)
    {
        // Missing keys read as 0, so on a fresh install the reward count starts even and the Unity
        // reward is tried first.
        int val = 0;
        if (PlayerPrefs.HasKey(keyStr))
        {
            val = PlayerPrefs.GetInt(keyStr);
        }

        return val;
    }

    public static void SetInt(string keyStr, int val)
    {
        PlayerPrefs.SetInt(keyStr, val);
        // Each write is flushed at once, so the value survives even if the app is killed right
        // after.
        PlayerPrefs.Save();
    }

    public static void ClickSound()
    {
        AudioPlay.instance.PlayClick();
    }

    public static void RightSound()
    {
        AudioPlay.instance.PlayFound();
    }

    public static void FalseSound()
    {
        AudioPlay.instance.PlayTouch();
    }

	public static void Rate()
	{
        Application.OpenURL(linkStr);
	}

	public static void CreateAds() {
        Ads.instance.RequestInterstitial();
	}

	public static void ShowAds() {
		Ads.instance.ShowInterstitial();
	}

    public static void CreateExtraAds()
    {
        Ads.instance.RequestExtraInterstitial();
    }

    public static void ShowExtraAds()
    {
        Ads.instance.ShowExtraInterstitial();
    }

    public static void CallReward() {
        
        // Even counts, 0 included, try the Unity reward and fall back to AdMob when none is ready;
        // odd counts go straight to AdMob. With count 3 AdMob shows; after that reward the count
        // is 4 and Unity is tried next.
        int currCount = GetInt(KEY_REWARD_COUNT);
        if (currCount % 2 == 0)
        {
            if (RewardAds.instance.IsUnityRewardAvailable())
            {
                RewardAds.instance.CallRewarded();
            }
            else {
                AdmobRewardAds.Inst.CallReward();
            }
        }
        else {
            AdmobRewardAds.Inst.CallReward();
        }
	}

	public static void RewardSuccess() 
	{
        // The count only moves on a granted reward, so a skipped or failed video leaves the same
        // provider for the next attempt.
        int reward_count = GetInt(KEY_REWARD_COUNT);
        reward_count += 1;
        SetInt(KEY_REWARD_COUNT, reward_count);

		GameController.Inst.ExtraTime(60);
	}

	/// <summary>
	/// Left empty, so a failed reward changes neither the count nor the game.
	/// </summary>
	public static void RewardFail() 
	{
	}
}

class INDEX
{
    public int i;
    public int j;

    public INDEX(int _i, int _j)
    {
        i = _i;
        j = _j;
    }
}

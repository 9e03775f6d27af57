/*
 * Shows a rewarded Unity Ads video and passes its outcome to Common. Awake keeps one instance
 * across scene loads, Start initializes the service, and CallRewarded hands HandleShowResult to
 * the service as the result callback.
 */
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Singleton owner of the Unity Ads rewarded video; a finished video calls Common.RewardSuccess,
/// any other result Common.RewardFail.
/// </summary>
public class RewardAds : MonoBehaviour
{
    bool testMode = false;
    private string gameId = "0000000";
    private string placementId = "rewardedVideo";
    public static RewardAds instance;

    void Awake()
    {
        // The first instance claims the static field and survives scene loads; any later copy
        // destroys its own GameObject.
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
        Advertisement.Initialize(gameId, testMode);
    }

    public bool IsUnityRewardAvailable()
    {
        // CallRewarded does not check readiness itself, so callers ask here first.
        return Advertisement.IsReady(placementId);
    }

    public void CallRewarded()
    {
        ShowOptions options = new ShowOptions();
        options.resultCallback = HandleShowResult;
        Advertisement.Show(placementId, options);
    }

    private void HandleShowResult(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {
            Common.RewardSuccess();
        }
        else
        {
            Common.RewardFail();
        }
    }
}

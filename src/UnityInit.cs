/*
 * Wraps Unity Ads calls for AdsSequence: initialize starts the SDK, and the show methods return
 * false without showing anything when no ad is ready.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityInit : AdsSequence
{
    string Zone;
    void Awake()
    {
        
    }
    public void Loadreward()
    {
        // Checks the zone stored by the most recent ShowRewardedAd call and records readiness as a
        // string.
        if (Advertisement.IsReady(Zone))
        {
            adAvailable.UnityRewardLoaded = "Loaded";
        }
        else
        {
            adAvailable.UnityRewardLoaded = "Failed";
        }
    }
    public void initialize(string id)
    {
        Advertisement.Initialize(id);
    }
    /// <summary>
    /// Shows the default placement without a result callback, so it never grants a reward.
    /// </summary>
    public bool Show()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
            return true;
        }
        else return false;
    }
    public bool ShowRewardedAd(string zone = "rewardedVideo")
    {
        Zone = zone;
        var options = new ShowOptions { resultCallback = HandleShowResult };
        if (Advertisement.IsReady(zone))
        {

            Advertisement.Show(zone, options);
            return true;
        }
        else return false;
    }

    /// <summary>
    /// Only a finished ad grants the reward; skipped and failed results do nothing.
    /// </summary>
    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                AdsSequence.instance.onRewardedVideoAdCompleted();
                break;

            case ShowResult.Skipped:
                break;

            case ShowResult.Failed:
                break;
        }
    }

}

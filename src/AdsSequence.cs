/*
 * Keeps a scene's ad setup: the networks that serve each of five places and an array of ad IDs.
 * They come either from supplied values or from the defaults used by the _Withoutnet methods.
 * Awake publishes the object through the static instance field. AdsIdsInit hands index 5 of the
 * IDs to UnityInit, and banner calls go to Advertisement.Banner unless NoInternet is set.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;

public class AdsSequence : MonoBehaviour
{
    public static AdsSequence instance;
    public static class adAvailable { public static string UnityRewardLoaded; }
    public bool NoInternet;
    public UnityInit unityInit;
    // Networks by place: 0 MainMenu, 1 OnSuccess, 2 OnFailure, 3 onReward, 4 LoadingScene1.
    public string[][] places = new string[5][];
    public string[] defaultNetworks, AdIds, defaultAdIds;
    public event Action RewardedVideoCompleted;

    void Awake() => instance = this;
    public void InspectorInterstitialAdsInit(string[] networks, int place) => places[place] = networks;
    public void InspectorRewardAdsInit(string[] networks, int place) => places[place] = networks;
    public void InspectorInterstitialAdsInit_Withoutnet()
    {
        // Place 3, the reward place, is left to InspectorRewardAdsInit_Withoutnet.
        foreach (int place in new[] { 0, 1, 2, 4 })
            places[place] = defaultNetworks;
    }
    public void InspectorRewardAdsInit_Withoutnet() => places[3] = defaultNetworks;
    public void AdsIdsInit(string[] ids)
    {
        AdIds = ids;
        // ids needs six or more entries and unityInit must be assigned, or this throws.
        unityInit.initialize(ids[5]);
    }
    public void AdsIdsInit_withoutNet() => AdsIdsInit(defaultAdIds);
    public void ShowBannerAds(int position)
    {
        if (NoInternet) return;
        Advertisement.Banner.SetPosition((BannerPosition)position);
        Advertisement.Banner.Show("banner");
    }
    public void DestroyBannerAds() => Advertisement.Banner.Hide(true);
    public void onRewardedVideoAdCompleted() => RewardedVideoCompleted?.Invoke();
}

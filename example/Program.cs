// The engine's part for one scene, then what came of it.
using System;
using UnityEngine;
using UnityEngine.Advertisements;

var unityInit = new UnityInit();
var ads = new AdsSequence { unityInit = unityInit, defaultNetworks = new[] { "Unity" } };
// AdsIdsInit passes only index 5 to UnityInit, so the five empty strings just pad the array.
ads.defaultAdIds = new[] { "", "", "", "", "", "default-id" };
var promo = new Promo_Image { popUp = new GameObject() };
MonoBehaviour[] scene = { unityInit, ads, promo, new ScreenOrientationSelector { screen = ScreenOrientation.LandscapeLeft }, new Reader() };
// Every script gets Awake before any gets Start, so the static instance fields are set before any
// Start runs.
foreach (var message in new[] { "Awake", "Start" })
    foreach (var script in scene)
        script.SendMessage(message);
// Update goes out once per frame until RunFrame finds no coroutine left; the body runs once even
// with none.
do
    foreach (var script in scene)
        script.SendMessage("Update");
while (MonoBehaviour.RunFrame());

Console.WriteLine($"orientation {Screen.orientation}\nplaces {string.Join(" ", Array.ConvertAll(ads.places, networks => string.Join(",", networks)))}"
    + $"\nad IDs {string.Join(" ", ads.AdIds)}");
var banner = new ShowNativeBanner();
banner.OnEnable();
Console.WriteLine($"panel on: banner {Advertisement.Banner.shownAt}, pop-up {promo.popUp.activeSelf} {promo.storeLink}");
ads.RewardedVideoCompleted += () => Console.WriteLine("reward: 100 coins");
unityInit.ShowRewardedAd();

/*
 * Drives the scripts by hand on the stub engine: SendMessage stands in for Unity's Awake, Start
 * and Update calls, and RunFrame is looped until no coroutine remains. The tests share static
 * state, such as AdsSequence.instance, the Advertisement stub's game ID and banner,
 * Application.internetReachability and HttpClient.DefaultProxy. The download test needs python3 to
 * run a local server from the stubs folder, reached through the proxy setting.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Http;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;
using static UnityEngine.NetworkReachability;

public class ScriptsTests
{
    /// <summary>
    /// Mirrors the example scene's AdsSequence and sends Awake so AdsSequence.instance points to
    /// the new object.
    /// </summary>
    static AdsSequence Ads()
    {
        var ads = new AdsSequence { unityInit = new UnityInit(), defaultNetworks = new[] { "Unity" } };
        ads.defaultAdIds = new[] { "", "", "", "", "", "default-id" };
        ads.SendMessage("Awake");
        return ads;
    }

    /// <summary>
    /// Reachability is set before Start, and frames run until every coroutine ends so that the
    /// caller asserts on finished work.
    /// </summary>
    static void RunReader(NetworkReachability network)
    {
        Application.internetReachability = network;
        new Reader().SendMessage("Start");
        while (MonoBehaviour.RunFrame()) { }
    }

    [Fact]
    public void UnityAdsShowOnceInitialised()
    {
        int rewards = 0;
        Ads().RewardedVideoCompleted += () => rewards++;
        var unityInit = AdsSequence.instance.unityInit;
        // An empty ID is expected to leave no ad ready, so both shows fail and the reward state
        // reads Failed.
        unityInit.initialize("");
        unityInit.Loadreward();
        Assert.False(unityInit.Show() || unityInit.ShowRewardedAd());
        Assert.Equal("Failed", AdsSequence.adAvailable.UnityRewardLoaded);
        unityInit.initialize("id5");
        unityInit.Loadreward();
        Assert.True(unityInit.Show() && unityInit.ShowRewardedAd() && rewards == 1);
        Assert.Equal("Loaded", AdsSequence.adAvailable.UnityRewardLoaded);
    }

    [Fact]
    public void WithoutTheXml()
    {
        var ads = Ads();
        RunReader(NotReachable);
        ads.ShowBannerAds(0);
        Assert.True(ads.NoInternet && ads.AdIds == null && Advertisement.Banner.shownAt == null);

        // A proxy on port 1 makes the request fail, so a reachable network still ends on the
        // default networks and IDs.
        HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:1");
        RunReader(ReachableViaCarrierDataNetwork);
        Assert.All(ads.places, networks => Assert.Same(ads.defaultNetworks, networks));
        Assert.Equal("default-id", Advertisement.gameId);

        foreach (var text in new[] { "<Ads><IDs /></Ads>", "<html>" })
        {
            ads = Ads();
            // The empty-URL fetch fails inside the WWW constructor; the initializer then clears
            // error and sets the text, and the private WaitForRequest coroutine is started on it
            // directly.
            ads.StartCoroutine((System.Collections.IEnumerator)typeof(Reader).GetMethod("WaitForRequest", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(new Reader(), new[] { new WWW("") { error = null, text = text } }));
            while (MonoBehaviour.RunFrame()) { }
            Assert.Same(ads.defaultAdIds, ads.AdIds);
        }
    }

    [Fact]
    public void BannerPanelShowsBannerAndNextPromotedApp()
    {
        Ads();
        var promo = new Promo_Image { popUp = new GameObject() };
        promo.SendMessage("Awake");
        promo.PromoLinks(new[] { "s1", "s2" }, new[] { "i1", "i2" });
        var banner = new ShowNativeBanner();
        // BanerArgue is private, so reflection sets it to 4, the index of BOTTOM_CENTER in
        // BannerPosition.
        typeof(ShowNativeBanner).GetField("BanerArgue", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(banner, 4);
        banner.OnEnable();
        Assert.Equal((true, "s1", "i1", BannerPosition.BOTTOM_CENTER), (promo.popUp.activeSelf, promo.storeLink, promo.imgLink, Advertisement.Banner.shownAt));
        banner.OnDisable();
        Assert.Equal((false, null), (promo.popUp.activeSelf, Advertisement.Banner.shownAt));
        banner.OnEnable();
        Assert.Equal("s2", promo.storeLink);
        banner.OnDisable();
    }

    [Fact]
    public void ReaderHandsOnTheDownloadedXml()
    {
        // The path climbs from the build output back to the project; the server's first output
        // line is taken as its port.
        var server = Process.Start(new ProcessStartInfo("python3", AppContext.BaseDirectory + "../../../../stubs/server.py") { RedirectStandardOutput = true });
        HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + server.StandardOutput.ReadLine());
        var ads = Ads();
        new Promo_Image().SendMessage("Awake");
        try { RunReader(ReachableViaLocalAreaNetwork); }
        finally { server.Kill(); }
        Assert.Equal("Admob,Unity Unity Facebook Chartboost Applovin,Startapp", string.Join(" ", Array.ConvertAll(ads.places, networks => string.Join(",", networks))));
        // The two trailing spaces are two empty IDs at the end.
        Assert.Equal("id0 id1 id2 id3 id4 id5 id6 id7 id8 id9 id10 id11 id12  ", string.Join(" ", ads.AdIds));
        Assert.Equal((false, "id5", "app2", "app2.png"), (ads.NoInternet, Advertisement.gameId, Promo_Image.ins.storeLinks[1], Promo_Image.ins.imgLinks[1]));
    }

    [Fact]
    public void OrientationFollowsTheSelector()
    {
        var selector = new ScreenOrientationSelector { screen = ScreenOrientation.LandscapeLeft };
        selector.SendMessage("Start");
        Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
        selector.screen = ScreenOrientation.Portrait;
        selector.SendMessage("Update");
        Assert.Equal(ScreenOrientation.Portrait, Screen.orientation);
    }
}

// Stand-in for Unity Ads (not rebuilt): ready once given a game id.
using System;

namespace UnityEngine.Advertisements;

public enum ShowResult { Failed, Skipped, Finished }
public enum BannerPosition { TOP_LEFT, TOP_CENTER, TOP_RIGHT, BOTTOM_LEFT, BOTTOM_CENTER, BOTTOM_RIGHT, CENTER }
public class ShowOptions { public Action<ShowResult> resultCallback; }

public static class Advertisement
{
    public static string gameId;
    public static void Initialize(string id) => gameId = id;
    public static bool IsReady(string placementId = null) => !string.IsNullOrEmpty(gameId);
    public static void Show() { }
    /// <summary>
    /// Calls back at once with Finished; Unity Ads reports the result only after the ad closes.
    /// </summary>
    public static void Show(string placementId, ShowOptions options) => options.resultCallback(ShowResult.Finished);

    public static class Banner
    {
        static BannerPosition position;
        public static BannerPosition? shownAt;
        public static void SetPosition(BannerPosition at) => position = at;
        public static void Show(string placementId) => shownAt = position;
        public static void Hide(bool destroy) => shownAt = null;
    }
}

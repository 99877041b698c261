// Plain stand-ins for the plug-ins of outside services, which can't be reached here: the Chartboost
// ad network, Google Analytics, the native share sheet and the ad manager, which has no rewarded
// video. Each prints what it would do, one line a call.
using System;
using UnityEngine;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation();
    }

    /// <summary>
    /// No content is cached offline, so there are no more apps and no impression is visible.
    /// </summary>
    public static class Chartboost
    {
        public static bool hasMoreApps(CBLocation location)
        {
            return false;
        }

        public static void showMoreApps(CBLocation location)
        {
            Console.WriteLine("ad: more apps");
        }

        public static bool isImpressionVisible()
        {
            return false;
        }
    }
}

public static class GoogleAnalytics
{
    public static void LogScreenView(string screen)
    {
        Console.WriteLine("analytics: screen " + screen);
    }

    public static void LogEvent(string category, string action, string label, long value)
    {
        Console.WriteLine("analytics: event " + category + " / " + action + " / " + label + " / " + value);
    }
}

public class NativeShare
{
    public static readonly NativeShare Instance = new NativeShare();

    public void ShareScreenshotWithText(string text)
    {
        Console.WriteLine("share: " + text);
    }
}

public enum eAdsLoop
{
    MAINMENU,
    GAMEOVER
}

public class AdvertisementManager : Singleton<AdvertisementManager>
{
    public bool firstSessionPlayed;

    /// <summary>
    /// Set only by a test's own call: the ad network can't be reached here, so otherwise no
    /// rewarded video is ever watched.
    /// </summary>
    public bool testVideoWatched;

    public void ShowBannerAd()
    {
        Console.WriteLine("ad: banner shown");
    }

    public void HideBannerAd()
    {
        Console.WriteLine("ad: banner hidden");
    }

    public void ShowAd(eAdsLoop adsLoop)
    {
        Console.WriteLine("ad: interstitial " + adsLoop);
    }

    /// <summary>
    /// Shows a rewarded video, and calls onWatched when it has been watched to its end.
    /// </summary>
    public void ShowRewardedVideo(Action onWatched)
    {
        if (!testVideoWatched)
        {
            Console.WriteLine("ad: no rewarded video available");
            return;
        }

        Console.WriteLine("ad: rewarded video watched");
        onWatched();
    }
}

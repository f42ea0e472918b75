// Stand-in for the ad plugin: the three types the interface files in src/GoogleMobileAds name, and
// GoogleADSMgr, the rewarded-video service that AdsProxy calls. No ad is shown: a "video" is
// ready and "watched" at once. Not the plugin's code.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }
}

public class GoogleADSMgr
{
    public static GoogleADSMgr Inst = new GoogleADSMgr();

    /// <summary>
    /// Whether a video is ready, and what a shown video reports (1: watched). A test may change
    /// either.
    /// </summary>
    public bool rewardReady = true;
    public int rewardResult = 1;

    public bool IsRewardReady()
    {
        return rewardReady;
    }

    /// <summary>
    /// Shows the video and calls back with its result; returns 0 when no video was ready.
    /// </summary>
    public int ShowRewardVideo(Action<int> callback)
    {
        if (!rewardReady)
        {
            return 0;
        }
        Console.WriteLine("(rewarded video played: result " + rewardResult + ")");
        callback(rewardResult);
        return 1;
    }
}

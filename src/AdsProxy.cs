/*
 * Wraps the rewarded-video calls of GoogleADSMgr behind a static instance, which Inst returns only
 * between OnInit and OnRelease and is null otherwise.
 */
using UnityEngine;

public class AdsProxy
{
    public delegate void VideoCallBack(int ret);

    private static AdsProxy _inst = null;

    private VideoCallBack callback = null;

    public static AdsProxy Inst
    {
        get
        {
            return _inst;
        }
    }

    public void OnInit()
    {
        _inst = this;
    }

    public void OnRelease()
    {
        _inst = null;
    }

    public bool IsVideoReady()
    {
        return GoogleADSMgr.Inst.IsRewardReady();
    }

    public int PlayVideo(VideoCallBack fn)
    {
        // Only one callback is stored, so a second PlayVideo before the first result arrives
        // replaces it.
        callback = fn;

        return GoogleADSMgr.Inst.ShowRewardVideo(OnGoogleVideoFn);
    }

    public void OnVideoFinish()
    {
    }

    private void OnGoogleVideoFn(int param)
    {
        if (callback != null)
        {
            callback(param);
        }
    }
}

/*
 * Plays or stops the sustained music clip to match the stored music flag. The flag is applied once
 * on init and again on each music-change event; the listener is registered on init and removed on
 * release.
 */
using UnityEngine;

public class GunMusicMgr {




    public  GunMusicMgr()
    {

    }

    #region 初始化和资源释放
    public void OnInit()
    {
        GunEventMgr.Inst.mEventOp.RegisterEventProcess(GunEventMgr.msgMusicChange,
                                                        OnEventMusicChange);

        OnMusicPorcess();
    }

    public void OnRelease()
    {
        // Skips unregistering when the event manager has already been released.
        if (GunEventMgr.Inst != null)
        {
            GunEventMgr.Inst.mEventOp.UnRegisterEventProcess(GunEventMgr.msgMusicChange,
                                                            OnEventMusicChange);
        }
    }

    public void OnReset()
    {

    }
    #endregion


    #region update事件
    public void OnUpdate(float dt)
    {

    }
    #endregion


    void OnMusicPorcess()
    {
        int musicStat = (int) GunAppMoneyData.Inst.musicFlag;
        // Any nonzero flag plays the UI music clip; zero stops the sustained player.
        if (musicStat!=0)
        {
            GameAudioMgr.Inst.sustainPlayer.PlayClip(GameAudioMgr.Inst.audioUI.containerUI.music);
        }else
        {
            GameAudioMgr.Inst.sustainPlayer.StopClip();
        }
    }
    #region 监听
    void OnEventMusicChange(object obj)
    {
        OnMusicPorcess();
    }
    #endregion

}

/*
 * Keeps a label showing the current game score. The label is filled on UI init and refreshed on
 * each score-change event, with the listener registered in Start and removed in OnDestroy.
 */
using UnityEngine;

public class GunGameScoreUI : MonoBehaviour
{
    public UILabel scoreLable;

    void SetScoreLabel()
    {
        scoreLable.text = GunGameInfo.Inst.score.ToString();
    }

    public void OnUI_Init()
    {
        SetScoreLabel();

    }
    // Use this for initialization
    void Start()
    {
        GunEventMgr.Inst.mEventOp.RegisterEventProcess(GunEventMgr.msgGameScoreChange,
                                                        OnEventScoreChange);
    }

    void OnDestroy()
    {
        // The null check lets destruction proceed after the event manager is already gone.
        if (GunEventMgr.Inst != null)
        {
            GunEventMgr.Inst.mEventOp.UnRegisterEventProcess(GunEventMgr.msgGameScoreChange,
                                                            OnEventScoreChange);
        }
    }

    void OnEventScoreChange(object obj)
    {
        SetScoreLabel();
    }
}

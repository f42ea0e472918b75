/*
 * Keeps a label showing the current level number. The label is filled on UI init and refreshed on
 * each level-change event, with the listener registered in Start and removed in OnDestroy.
 */
using UnityEngine;

public class GunGameLevelUI : MonoBehaviour
{
    public UILabel levelLable;

    void SetLevelLabel()
    {
        levelLable.text = GunGameLevelMgr.Inst.currentLevel.ToString();
    }

    public void OnUI_Init()
    {
        SetLevelLabel();

    }
    // Use this for initialization
    void Start()
    {
        GunEventMgr.Inst.mEventOp.RegisterEventProcess(GunEventMgr.msgGameLevelChange,
                                                        OnEventLevelChange);
    }

    void OnDestroy()
    {
        // The null check lets destruction proceed after the event manager is already gone.
        if (GunEventMgr.Inst != null)
        {
            GunEventMgr.Inst.mEventOp.UnRegisterEventProcess(GunEventMgr.msgGameLevelChange,
                                                            OnEventLevelChange);
        }
    }

    void OnEventLevelChange(object obj)
    {
        SetLevelLabel();
    }
}

/*
 * Keeps a label showing the stored money amount. The label is filled on UI init and refreshed on
 * each money-change event, with the listener registered in Start and removed in OnDestroy.
 */
using UnityEngine;

public class GunGameMoneyUI : MonoBehaviour
{
    public UILabel moneyLabel;

    void SetMoneyLabel()
    {
        moneyLabel.text = GunAppMoneyData.Inst.money.ToString();
    }

    public void OnUI_Init()
    {
        SetMoneyLabel();

    }
    // Use this for initialization
    void Start()
    {
        GunEventMgr.Inst.mEventOp.RegisterEventProcess(GunEventMgr.msgGameMoneyChange,
                                                        OnEventMoneyChange);
    }

    void OnDestroy()
    {
        // The null check lets destruction proceed after the event manager is already gone.
        if (GunEventMgr.Inst != null)
        {
            GunEventMgr.Inst.mEventOp.UnRegisterEventProcess(GunEventMgr.msgGameMoneyChange,
                                                            OnEventMoneyChange);
        }
    }

    void OnEventMoneyChange(object obj)
    {
        SetMoneyLabel();
    }
}

/*
 * Shows the seven-day sign-in panel and forwards claims to SignInLogicMgr. Both acquire buttons
 * and the current day's cell all trigger the same claim.
 */
using UnityEngine;

public class SignInUI : MonoBehaviour
{
    public SignInDayItemUI[] dayItems;
    public GameObject btnAcquire;
    public GameObject btnAcquire2;
    public SignInDoubleBtnUI doubleBtnUI;
    public GunGameMoneyUI moneyUI;
    public SignInLogicMgr logic;
    private int currentDayIndex = -1;
    public SignInUI()
    {

    }

    void Start()
    {      
        UIEventListener.Get(btnAcquire).onClick = OnBtnClickAcquire;
        UIEventListener.Get(btnAcquire2).onClick = OnBtnClickAcquire;    
        for (int i = 0; i < dayItems.Length; i++)
        {
            UIEventListener.Get(dayItems[i].gameObject).onClick = OnBtnClickDayItem;
        }       
    }

    public void ShowSignInDays(int signDays)
    {
        // The index is zero-based; a day outside 1..7 returns before activating, so the panel
        // stays as it was.
        currentDayIndex = signDays - 1;

        if (currentDayIndex < 0 || currentDayIndex >= 7)
        {
            return;
        }

        // For signDays 3, cells 0 and 1 stay masked with collect hidden, cell 2 is unmasked with
        // collect shown, and cells 3 onward stay masked with collect shown.
        for (int i = 0; i < dayItems.Length; i++)
        {
            if (currentDayIndex == i)
            {
                dayItems[i].SetMaskEnable(false);
            }
            else
            {
                dayItems[i].SetMaskEnable(true);
            }
            if (currentDayIndex > i)
            {
                dayItems[i].SetCollect(false);
            }
            else
            {
                dayItems[i].SetCollect(true);
            }
        }

        moneyUI.OnUI_Init();
        gameObject.SetActive(true);
    }

    public void CloseUI()
    {
        gameObject.SetActive(false);
    }


    void DoAcquire()
    {
        logic.DoAcquireReward();
    }

    void OnBtnClickAcquire(GameObject obj)
    {
        DoAcquire();
    }

    void OnBtnClickDayItem(GameObject obj)
    {
        if (currentDayIndex < 0 || currentDayIndex >= 7) 
        {
            return;
        }

        // Only a click on the current day's cell claims the reward; clicks on other cells are
        // ignored.
        if (dayItems[currentDayIndex].gameObject == obj)
        {
            DoAcquire();
        }
    }
}

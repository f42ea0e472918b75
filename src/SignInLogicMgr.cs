/*
 * Runs the daily sign-in flow. After a short countdown it asks SignInDayChecker for today's cycle
 * day, shows SignInUI and records the date, then pays a reward when the player claims it,
 * optionally doubled by watching an ad. OnInit must run first, since it links the UI and the
 * double button back to this object.
 */
using UnityEngine;

public class SignInLogicMgr
{
    private SignInUI signInUI;
    private float delayTime;
    private int signDays;
    private SignInDayChecker dayChecker = new SignInDayChecker();
    public SignInLogicMgr()
    {

    }

    public void OnInit(SignInUI ui)
    {
        signInUI = ui;
        ui.logic = this;
        ui.doubleBtnUI.logic = this;
        delayTime = 0.75f;
        signDays = 0;
        signInUI.CloseUI();
    }

    private void DoSignIn()
    {
        int year, month, day;
        signDays = dayChecker.GetSignInDay(out year,out month,out day);
        if (signDays==0)
        {
            return;
        }
        DoShowSignIn(signDays);
        AppSignInMgr.Inst.data.ChangeSignIn(year, month, day, signDays);       
    }


    public void OnRelease()
    {

    }

    public void PrepareCheckSignIn()
    {
        delayTime = 0.75f;
        signDays = 0;
    }

    /// <summary>
    /// delayTime counts down from 0.75 s. On the frame it drops below zero, DoSignIn runs once, and
    /// later frames return early until PrepareCheckSignIn resets it.
    /// </summary>
    public void OnUpdate(float dt)
    {
        if (delayTime < 0.0f)
        {
            return;
        }
        delayTime -= dt;
        if (delayTime<0.0f)
        {
            DoSignIn();
        }
    }

    private void DoShowSignIn(int signDays)
    {
        signInUI.ShowSignInDays(signDays);
    }

    /// <summary>
    /// Reward by cycle day is 15, 25, 35, 50, 65, 80 or 100 times mul, so day 4 doubled shows 100.
    /// A signDays value outside 1..7 pays nothing.
    /// </summary>
    private void DoAcquireMulti(uint mul)
    {
        if (signDays <= 0 || signDays > 7)
        {
            return;
        }
        if (signDays == 1)
        {
            GunGameUI.Inst.acquireMoneyUI.ShowUI(15 * mul);
        }
        else if (signDays == 2)
        {
            GunGameUI.Inst.acquireMoneyUI.ShowUI(25 * mul);
        }
        else if (signDays == 3)
        {
            GunGameUI.Inst.acquireMoneyUI.ShowUI(35 * mul);
        }
        else if (signDays == 4)
        {
            GunGameUI.Inst.acquireMoneyUI.ShowUI(50 * mul);
        }
        else if (signDays == 5)
        {
            GunGameUI.Inst.acquireMoneyUI.ShowUI(65 * mul);
        }
        else if (signDays == 6)
        {
            GunGameUI.Inst.acquireMoneyUI.ShowUI(80 * mul);
        }
        else if(signDays==7)
        {
            GunGameUI.Inst.acquireMoneyUI.ShowUI(100 * mul);
        }
    }

    public void DoAcquireReward()
    {
        signInUI.CloseUI();
        DoAcquireMulti(1);       
    }

    void OnFinishWatchAds(int ret)
    {
        signInUI.CloseUI();        
        uint mul = 1;
        // Only a result of 1 doubles the reward; any other result still pays the single reward.
        if (ret == 1)
        {
            mul = 2;
        }
        DoAcquireMulti(mul);       
    }

    public void WatchAdsDouble()
    {
        AdsProxy.Inst.PlayVideo(OnFinishWatchAds);       
    }
}

/*
 * Creates and starts the money and sign-in managers, and releases them in the reverse order.
 */
using UnityEngine;

public class GunAppMgr
{
    GunAppMoneyMgr moneyMgr;
    AppSignInMgr singinMgr;

    public GunAppMgr()
    {

    }

    public void  OnInit()
    {
        moneyMgr = new GunAppMoneyMgr();
        moneyMgr.OnInit();

        singinMgr = new AppSignInMgr();
        singinMgr.OnInit();
    }

    public void OnRelease()
    {
        singinMgr.OnRelease();
        moneyMgr.OnRelease();
    }
}

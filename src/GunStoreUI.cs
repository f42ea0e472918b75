/*
 * Opens and closes the gun store panel, swapping it with the bottom bar, and gates the paid random
 * unlock. Showing the store refreshes the zone manager and the money, ad-money and unlock-button
 * widgets. An unlock checks the balance and the current zone, takes 300 money, starts that zone's
 * spin and saves.
 */
using UnityEngine;

public class GunStoreUI : MonoBehaviour {
    public GameObject bottomBar;
    public GameObject btnBack;
    public GameObject btnClose2;

    public GunInfoUI gunInfoUI;
    public GunAcqureMoneyAdsUI adsMoneyUI;
    public GunZoneMgrUI zoneMgrUI;
    public GunGameMoneyUI moneyUI;
    public BtnGunStoreUnlockUI btnUnlockUI;

	// Use this for initialization
	void Start () {
        UIEventListener.Get(btnBack).onClick = OnBtnBack;
        UIEventListener.Get(btnClose2).onClick = OnBtnBack;
	}

    //--------------------------------------------
    public void OnUI_Init()
    {

    }

    void OnShowInit()
    {
        zoneMgrUI.Show();
        adsMoneyUI.OnShowInit();
        moneyUI.OnUI_Init();
        btnUnlockUI.OnShowInit();
    }

    public void ShowGunStore()
    {
        bottomBar.SetActive(false);
        gameObject.SetActive(true);

        OnShowInit();
        GameAudioMgr.Inst.PlayShopOpen();

    }

    public void CloseIt()
    {
        gameObject.SetActive(false);
        bottomBar.SetActive(true);
    }

    void OnBtnBack(GameObject obj)
    {
        CloseIt();
        GameAudioMgr.Inst.PlayShopOpen();
    }

    //-----------------------------------------------
    public bool CanUnLock()
    {
        // True only with at least 300 money and a current zone that still lacks a gun and is not
        // spinning; OnBtnUnlockRandom repeats both checks before charging.
        uint money = GunAppMoneyData.Inst.money;
        if (money < 300 )
        {
            return false;
        }

        if (!zoneMgrUI.CanUnLock())
        {
            return false;
        }

        return true;
    }

    public void OnBtnUnlockRandom()
    {
        uint money = GunAppMoneyData.Inst.money;
        if (money < 300)
        {
            GameAudioMgr.Inst.PlayError();
            return;
        }

        if (!zoneMgrUI.CanUnLock())
        {
            GameAudioMgr.Inst.PlayError();
            return;
        }

        // Money is taken and saved before the spin starts; the gun is granted and saved again when
        // the zone's spin ends.
        money -= 300;
        GunAppMoneyData.Inst.SetMoney(money);

        zoneMgrUI.UnLockRandom();

       
        GunAppMoneyMgr.Inst.DoSave();
    }
}

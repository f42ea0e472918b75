/*
 * Outfit store screen that replaces the bottom bar while open and refreshes the skin zone, ad
 * reward and money widgets each time it is shown. The unlock button stays visible only while the
 * zone still has skins to get, and it is rechecked after each new outfit. A random unlock spends
 * coins, starts the zone's unlock and then saves the money data.
 */
using UnityEngine;


public class OutfitStoreUI : MonoBehaviour
{
	public	GameObject	bottomBar;
	public	GameObject	btnBack;
	public	GameObject	btnClose2;
	public	GameObject	btnUnlock;

	public GunAcqureMoneyAdsUI adsMoneyUI;
	public OutfitZoneUI zoneUI;
	public GunGameMoneyUI	moneyUI;

	// Use this for initialization
	void Start ()
	{
		UIEventListener.Get(btnBack).onClick = OnBtnBack;
		UIEventListener.Get(btnClose2).onClick = OnBtnBack;
		UIEventListener.Get(btnUnlock).onClick = OnBtnUnlockRandom;
	}

	public void	OnUI_Init()
	{
	}

	void CheckBtnSetting()
	{
		bool	has;
		has = zoneUI.HasAll();
		if(has)
		{
			btnUnlock.SetActive(false);
		}
		else
		{
			btnUnlock.SetActive(true);
		}
	}

	void OnShowInit()
	{
		zoneUI.Show();
		adsMoneyUI.OnShowInit();
		moneyUI.OnUI_Init();
		CheckBtnSetting();
	}

	public void	OnGetNewOutfit()
	{
		CheckBtnSetting();
	}

	public void ShowStore()
	{
		bottomBar.SetActive(false);
		this.gameObject.SetActive(true);
		OnShowInit();
		GameAudioMgr.Inst.PlayShopOpen();
	}
	public void CloseIt()
	{
		this.gameObject.SetActive(false);
		bottomBar.SetActive(true);
	}
	void OnBtnBack(GameObject obj)
	{
		CloseIt();
		GameAudioMgr.Inst.PlayClick();
	}
	void	OnBtnUnlockRandom(GameObject obj)
	{
		uint	money;
		money = GunAppMoneyData.Inst.money;
		// An unlock costs 200 coins; the check comes before the subtraction so the unsigned
		// balance cannot wrap below zero. A running cycle refuses another unlock.
		if(money < 200 || zoneUI.isRocking)
		{
			GameAudioMgr.Inst.PlayError();
			return;
		}
		// For example, 350 coins become 150, which is stored before UnLockRandom runs and saved
		// after it.
		money -= 200;
		GunAppMoneyData.Inst.SetMoney(money);
		zoneUI.UnLockRandom();
		GunAppMoneyMgr.Inst.DoSave();
	}
}

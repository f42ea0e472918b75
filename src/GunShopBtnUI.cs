/*
 * Gun-shop button that pulses to draw attention while the player has at least 300 money and does
 * not yet own every gun; clicking it opens the gun store.
 */
using UnityEngine;

public class GunShopBtnUI : MonoBehaviour {
    public GameObject btnGunShop;
    public GunStoreUI gunStoreUI;
    public TweenScale tweenScale;

    public void OnUI_Init(){
        // The store is started before CheckEnableFx runs, since that check asks the store's zone
        // manager whether all guns are owned.
        gunStoreUI.OnUI_Init();
        this.tweenScale.ResetToBeginning();
        tweenScale.transform.localScale = Vector3.one;
        tweenScale.enabled = CheckEnableFx();
    }
	// Use this for initialization
	void Start () {
        UIEventListener.Get(btnGunShop).onClick = OnBtnGunShop;
    }
    bool CheckEnableFx(){
        uint curMoney = GunAppMoneyData.Inst.money;
        if(curMoney < 300){
            return false;
        }
        // Example: 500 money while all guns are owned still gives no pulse.
        if(gunStoreUI.zoneMgrUI.HasAllGun()){
            return false;
        }
        return true;
    }
	// Update is called once per frame
	void Update () {
        bool needEnable = CheckEnableFx();
        // The tween is reset only when the wanted state changes, so a running pulse is not
        // restarted every frame.
        if(needEnable == tweenScale.enabled){
            return;
        }
        
        tweenScale.ResetToBeginning();
        tweenScale.transform.localScale = Vector3.one;
        this.tweenScale.enabled = needEnable;
        
	}
    void OnBtnGunShop(GameObject obj){
        gunStoreUI.ShowGunStore();
    }
}

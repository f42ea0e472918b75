/*
 * Main menu screen. On show it starts the level, money, shop-button and best-score widgets,
 * prepares the daily sign-in check, and saves money and sign-in data. Its buttons start a game,
 * open the outfit store or open settings.
 */
using UnityEngine;

public class GunMainMenuUI : MonoBehaviour {
    public GameObject btnTapStart;
    public GunGameLevelUI levelUI;
    public GunGameMoneyUI moneyUI;
    public GameObject btnOutfits;
    public GameObject btnSetting;
    
    public GunShopBtnUI btnGunShopUI;
    public GunBestScoreUI bestScoreUI;
    public GunSettingUI settingUI;
    public SignInUI signInUI;
    public OutfitStoreUI outfitUI;

    public void ShowUI(){
        gameObject.SetActive(true);
        levelUI.OnUI_Init();
        moneyUI.OnUI_Init();
        btnGunShopUI.OnUI_Init();
        bestScoreUI.OnUI_Init();

        // The sign-in check is prepared here and then advanced every frame by Update, so the check
        // only progresses while the menu is active.
        signInUI.logic.PrepareCheckSignIn();

        GunAppMoneyMgr.Inst.DoSave();
        AppSignInMgr.Inst.Save();
    }
    public void HideUI(){
        gameObject.SetActive(false);
    }
    void Update(){
        signInUI.logic.OnUpdate( Time.deltaTime );
    }
	// Use this for initialization
	void Start () {
        UIEventListener.Get(btnTapStart).onClick = OnBtnTapStart;
        UIEventListener.Get(btnOutfits).onClick = OnBtnOutfits;
        UIEventListener.Get(btnSetting).onClick = OnBtnSetting;
    }
    void OnBtnTapStart(GameObject obj){
        // Starting a game goes through the state manager rather than showing the gameplay HUD
        // directly.
        GunGameStateMgr.Inst.SwitchToState(GunStateBase.GunState.Game);
    }
	void OnBtnOutfits(GameObject obj){
        GameAudioMgr.Inst.PlayClick();
        outfitUI.ShowStore();
    }
    void OnBtnSetting(GameObject obj){
        settingUI.Show();
        GameAudioMgr.Inst.PlayClick();
    }
}

/*
 * Gameplay HUD that starts its child panels, begins a round with the dogface-progress bar showing,
 * and swaps that bar for the boss bar when the boss appears.
 */
using UnityEngine;

public class GunGamingUI : MonoBehaviour {
    public GunGameNoBossUI noBossUI;
    public GunGameBossUI bossUI;
    public GunHeadShotUI headShotUI;
    public GunGameMoneyUI moneyUI;
    public GunGameScoreUI scoreUI;
    public GunGameLostUI gameLostUI;

    public void ShowUI(){
        gameObject.SetActive(true);
        // The children are started before OnShowInit, so the headshot banner is already hidden and
        // the progress bar starts from current counts.
        noBossUI.OnUI_Init();
        bossUI.OnUI_Init();
        headShotUI.OnUI_Init();
        moneyUI.OnUI_Init();
        scoreUI.OnUI_Init();
        OnShowInit();
    }
    public void HideUI(){
        gameObject.SetActive(false);
    }
	void OnShowInit () {
        noBossUI.ShowUI();
        bossUI.HideUI();
	}
    public void OnEnemyDogfaceDead(){
        noBossUI.OnUpdateSlider();
    }
    public void OnBossAppear(){
        // After this swap, dogface deaths still update the hidden progress bar, and only
        // OnHurtBoss changes what is shown.
        noBossUI.HideUI();
        bossUI.ShowUI();
    }
    public void OnHurtBoss(){
        bossUI.OnUpdateSlider();
    }
}

/*
 * Result panel on the defeat screen. It shows the best score and the current level, offers gold
 * for watching a video only when one is ready, and has a restart button that closes the defeat
 * screen and returns to the menu.
 */
using UnityEngine;

public class LostResultUI : MonoBehaviour {
    public GunGameLostUI lostUI;
    public UILabel bestScoreLabel;
    public UILabel levelLabel;
    public GameObject adsRewardBtn;
    public GameObject restartBtn;

	// Use this for initialization
	void Start () {
        UIEventListener.Get(adsRewardBtn).onClick = OnBtnReward;
        UIEventListener.Get(restartBtn).onClick = OnBtnRestart;
	}
	
    public void OnShowInit(){
        bestScoreLabel.text = GunAppMoneyData.Inst.bestScore.ToString();
        levelLabel.text = GunGameLevelMgr.Inst.currentLevel.ToString();
        bool adsReady = AdsProxy.Inst.IsVideoReady();
        // The reward button's visibility is checked only in OnShowInit, so a video that becomes
        // ready later does not show the button until the screen is shown again.
        adsRewardBtn.SetActive(adsReady);
    }
    void OnBtnReward(GameObject obj){
        // Returning to the menu is done by WatchAdsForGold itself, so the reward path and the
        // restart path both end on the menu.
        lostUI.WatchAdsForGold();
    }
    void OnBtnRestart(GameObject obj){
        lostUI.CloseUI();
        GunGameEndMgr.Inst.GoToMenu();
    }
}

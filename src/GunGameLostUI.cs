/*
 * Runs the defeat screen: it always fills in the result panel, and offers an ad-funded continue
 * only when a video is ready and the player made enough progress. An ad can also pay out gold.
 */
using UnityEngine;

public class GunGameLostUI : MonoBehaviour {
    public LostContinueUI lostContinueUI;
    public LostResultUI lostResultUI;

    bool NeedShowContinue(){
        bool adsReady = AdsProxy.Inst.IsVideoReady();
        if(!adsReady){
            return false;
        }
        // Progress counts as enough when every dogface is gone or at least 8 were killed. Example:
        // 20 total and 11 remaining means 9 killed, so the offer shows.
        if(GunGameInfo.Inst.dogfaceRemainCount == 0){
            return true;
        }
        if((GunGameInfo.Inst.dogfaceTotalCount - GunGameInfo.Inst.dogfaceRemainCount) >= 8){
            return true;
        }
        return false;
    }
    public void CloseUI(){
        gameObject.SetActive(false);
    }
    public void ShowLostUI(){
        gameObject.SetActive(true);
        lostResultUI.OnShowInit();
        bool needShow = NeedShowContinue();
        if(needShow){
            lostContinueUI.Show();
        }
        else{
            lostContinueUI.Hide();
        }
    }
    void OnAdsBackContinue(int ret){
        // Only a result of 1 closes the screen and revives the hero; any other value leaves the
        // defeat screen as it is.
        if(ret == 1){
            CloseUI();
            GunActorHero.Inst.OnResur();
        }
    }
    void OnAdsBackGold(int ret){
        if(ret == 1){
            // This goes through the GunGameUI singleton, because by the time the callback runs,
            // WatchAdsForGold has already closed this screen and gone to the menu.
            GunGameUI.Inst.acquireMoneyUI.ShowUI(40);
        }
    }
    public void WatchAdsForContinue(){
        AdsProxy.Inst.PlayVideo(OnAdsBackContinue);
    }
    public void WatchAdsForGold(){
        // The video is started and the screen leaves for the menu at once, without waiting for the
        // callback.
        AdsProxy.Inst.PlayVideo(OnAdsBackGold);
        CloseUI();
        GunGameEndMgr.Inst.GoToMenu();
    }
}

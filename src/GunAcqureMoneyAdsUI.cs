/*
 * Ad button that is active only when a video ad is ready, and opens the money reward UI with 40
 * after the video reports success.
 */
using UnityEngine;

public class GunAcqureMoneyAdsUI : MonoBehaviour {

	// Use this for initialization
	void Start () {
        UIEventListener.Get(gameObject).onClick = OnClickIt;
	}
	
    public void OnShowInit()
    {
        bool bIsVideoRead = AdsProxy.Inst.IsVideoReady();
        this.gameObject.SetActive(bIsVideoRead);
    }

    void OnClickIt(GameObject obj)
    {
        AdsProxy.Inst.PlayVideo(OnAdsBackGold);
    }

    void OnAdsBackGold(int ret)
    {
        // Any result other than 1 grants nothing.
        if (ret==1)
        {
            GunGameUI.Inst.acquireMoneyUI.ShowUI(40);
        }
    }
}

/*
 * Shows level progress before the boss appears, as the fraction of dogfaces killed out of the
 * level total.
 */
using UnityEngine;

public class GunGameNoBossUI : MonoBehaviour {
    public GunGameLevelUI levelUI;
    public UISlider levelProgress;
    
	// Use this for initialization
	public void OnUI_Init () {
        levelUI.OnUI_Init();
	}
    public void ShowUI(){
        gameObject.SetActive(true);
        OnUpdateSlider();
    }
    public void OnUpdateSlider(){
        // The multiply binds first, so this is total minus remaining as a float. Example: 20 total
        // and 5 remaining gives 15 / 20 = 0.75.
        float val = GunGameInfo.Inst.dogfaceTotalCount - GunGameInfo.Inst.dogfaceRemainCount * 1.0f;
        val /= GunGameInfo.Inst.dogfaceTotalCount;
        levelProgress.value = val;
    }
    public void HideUI(){
        gameObject.SetActive(false);
    }
}

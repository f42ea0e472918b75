/*
 * Shows the boss's name and its remaining health as a slider fraction, with a heart icon that is
 * red while the boss lives and gray once its health reaches zero.
 */
using UnityEngine;

public class GunGameBossUI : MonoBehaviour {
    public UILabel bossNameLabel;
    public UISlider bossHpSlider;
    public UISprite hpHeart;

	// Use this for initialization
	public void OnUI_Init () {
	}
	
    public void ShowUI(){
        gameObject.SetActive(true);
        OnUpdateSlider();
        // ShowUI sets the heart back to red, because OnUpdateSlider only ever turns it gray.
        hpHeart.color = Color.red;
        bossNameLabel.text = GunGameInfo.Inst.bossName;
    }
    public void OnUpdateSlider(){
        // Multiplying by 1.0f makes this a float division. Example: 250 remaining of 1000 sets the
        // slider to 0.25.
        float val = GunGameInfo.Inst.bossRemainHP * 1.0f;
        val /= GunGameInfo.Inst.bossTotalHP;
        bossHpSlider.value = val;
        if(GunGameInfo.Inst.bossRemainHP <= 0){
            hpHeart.color = Color.gray;
        }
    }
    public void HideUI(){
        gameObject.SetActive(false);
    }
}

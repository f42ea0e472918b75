/*
 * Flashes a headshot banner with scale and fade tweens. It shows a multiplier when the count is
 * above one and hides itself after showTime seconds.
 */
using UnityEngine;

public class GunHeadShotUI : MonoBehaviour {
    public UILabel headShotLabel;
    public TweenScale tweenScale;
    public TweenAlpha tweenAlpha;
    public float showTime;

    string headShotString;

    float time;

    public void OnUI_Init(){
        headShotString = "HEADSHOT";
        CloseIt();
    }
    public void ShowHeadShot(int count){
        // Resetting the timer and the tweens means a new headshot during a showing banner restarts
        // the full display time.
        time = 0;
        ResetTween();
        gameObject.SetActive(true);
        if(count == 1){
            headShotLabel.text = headShotString;
        }
        else{
            // Example: a count of 3 shows "HEADSHOT X3"; any count other than 1 gets the suffix.
            headShotLabel.text = headShotString + string.Format(" X{0}", count);
        }
        GameAudioMgr.Inst.PlayHeadShot();
    }
    void ResetTween(){
        tweenScale.ResetToBeginning();
        tweenAlpha.ResetToBeginning();
        tweenScale.enabled = true;
        tweenAlpha.enabled = true;
    }
    void CloseIt(){
        gameObject.SetActive(false);
    }
	// Update is called once per frame
	void Update () {
        // Counts up only while active; once it reaches showTime, the banner deactivates and Update
        // stops until the next show.
        time += Time.deltaTime;
	    if(time >= showTime){
            CloseIt();
        }
	}
}

/*
 * Continue offer on the defeat screen with a four-second countdown. It hides itself when the count
 * reaches zero, when the player declines, or when the player accepts and the ad is requested.
 */
using UnityEngine;

public class LostContinueUI : MonoBehaviour {
    public GunGameLostUI lostUI;
    public GameObject adsContinueBtn;
    public GameObject noBtn;

    public UILabel countDownLabel;

    float time;
    int count;

	// Use this for initialization
	void Start () {
        UIEventListener.Get(adsContinueBtn).onClick = OnBtnAdsContinue;
        UIEventListener.Get(noBtn).onClick = OnBtnNo;
    }
	
	// Update is called once per frame
	void Update () {
        time += Time.deltaTime;
        if(time < 1){
            return;
        }
        // Subtracting 1 instead of setting zero keeps the leftover fraction, so ticks stay one
        // second apart. Only one tick is taken per frame, even after a long frame.
        time -= 1;
        count--;
        countDownLabel.text = count.ToString();
        // Example: Show sets 4, then the label reads 3, 2, 1 and 0 at one-second steps, and the
        // offer hides on reaching 0.
        if(count <= 0){
            Hide();
        }
    }
    public void Show(){
        time = 0;
        count = 4;
        countDownLabel.text = count.ToString();
        gameObject.SetActive(true);
    }
    public void Hide(){
        gameObject.SetActive(false);
    }
    void OnBtnAdsContinue(GameObject obj){
        // The offer hides before the video is requested, so the countdown cannot run out while the
        // ad plays.
        Hide();
        lostUI.WatchAdsForContinue();
    }
    void OnBtnNo(GameObject obj){
        Hide();
    }
}

/*
 * Shows a "+N" reward popup and, when it opens, adds N to the stored money, saves it and plays a
 * sound. The popup hides after three seconds or when the close button is clicked.
 */
using UnityEngine;

public class AcquireMoneyUI : MonoBehaviour
{
    public GameObject btnClose;
    public UILabel moneyLabel;

    float time;

    // Use this for initialization
    void Start()
    {
        UIEventListener.Get(btnClose).onClick = OnBtnClose;
    }
	
    // Update is called once per frame
    void Update()
    {
        // Update only runs while the object is active, so the three-second countdown starts in
        // ShowUI and stops when CloseUI deactivates the popup.
        time -= Time.deltaTime;
        if(time <= 0){
            CloseUI();
        }
    }
    public void ShowUI(uint addMoney){
        time = 3;
        gameObject.SetActive(true);
        moneyLabel.text = "+" + addMoney;
        // Example: stored money 100 with addMoney 40 shows "+40" and saves 140.
        uint currentMoney = GunAppMoneyData.Inst.money;
        currentMoney += addMoney;
        GunAppMoneyData.Inst.SetMoney(currentMoney);
        GunAppMoneyMgr.Inst.DoSave();
        GameAudioMgr.Inst.PlayAcquire();
    }
    void CloseUI(){
        gameObject.SetActive(false);
    }
    void OnBtnClose(GameObject obj){
        CloseUI();
    }
}

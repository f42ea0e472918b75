/*
 * Keeps the double-reward button masked until a rewarded video is ready by polling AdsProxy each
 * frame. A click before then plays an error sound; a click after it asks SignInLogicMgr to play
 * the ad.
 */
using UnityEngine;

public class SignInDoubleBtnUI : MonoBehaviour
{
    public GameObject doubleBtn;
    public GameObject maskObj;
    public SignInLogicMgr logic;
    private bool isReady;
    public SignInDoubleBtnUI()
    {

    }

    void Start()
    {
        isReady = false;
        maskObj.SetActive(true);
        CheckButton();
        UIEventListener.Get(doubleBtn).onClick = OnBtnClickDouble; 
    }

    void Update()
    {
        CheckButton();
    }

    /// <summary>
    /// Once the video is ready, polling stops, and this component never shows the mask again.
    /// </summary>
    void CheckButton()
    {
        if (isReady)
        {
            return;
        }
        isReady = AdsProxy.Inst.IsVideoReady();
        if (isReady)
        {
            maskObj.SetActive(false);
        }
    }

    void OnBtnClickDouble(GameObject obj)
    {
        if (!isReady)
        {
            GameAudioMgr.Inst.PlayError();
            return;
        }

        logic.WatchAdsDouble();
    }
}

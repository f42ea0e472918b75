/*
 * Pulses the store's unlock button while the store reports that an unlock is possible, and stops
 * the pulse once the button is clicked.
 */
using UnityEngine;

public class BtnGunStoreUnlockUI : MonoBehaviour {
    public GunStoreUI storeUI;
    public GameObject btn;
    public TweenScale tweenScale;

    bool CanTween(){
        if(!storeUI.CanUnLock()){
            return false;
        }
        return true;
    }

    public void OnShowInit(){
        // The tween is rewound and the scale is put back to one before it is switched on or off,
        // so a stopped pulse never leaves the button enlarged.
        tweenScale.ResetToBeginning();
        tweenScale.transform.localScale = Vector3.one;
        tweenScale.enabled = CanTween();
    }

    void Start () {
        UIEventListener.Get(btn).onClick = OnBtnUnlockRandom;
    }
    
    void OnBtnUnlockRandom(GameObject obj){
        storeUI.OnBtnUnlockRandom();
        // The pulse stops after the unlock whatever its result; it restarts only when OnShowInit
        // runs again.
        tweenScale.ResetToBeginning();
        tweenScale.transform.localScale = Vector3.one;
        tweenScale.enabled = false;
    }
}

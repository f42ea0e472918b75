/*
 * Holds the main-menu, gameplay and reward-popup panels, and exposes itself through a static Inst.
 * Inst is set only by OnUI_Init and cleared by OnUI_Release.
 */
using UnityEngine;


public class GunGameUI : MonoBehaviour {
    public GunMainMenuUI mainMenu;
    public GunGamingUI gamingUI;
    public AcquireMoneyUI acquireMoneyUI;

    static GunGameUI _inst = null;
    /// <summary>
    /// Inst is null until OnUI_Init runs and again after OnUI_Release, so callers such as the
    /// defeat screen need it set before they reach the popup.
    /// </summary>
    public static GunGameUI Inst {
        get {
            return _inst;
        }
    }
    public void OnUI_Init(){
        _inst = this;
    }
    public void OnUI_Release(){
        _inst = null;
    }
    public void OnUI_Reset(){
    }
    void Awake () {
	    
	}

	// Use this for initialization
	void Start () {
        
	}
    void OnDestroy(){
    }
}

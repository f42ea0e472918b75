/*
 * One gun slot in the store grid. It shows the gun's picture and name, and keeps a small state
 * machine of how the slot is drawn: locked, owned, equipped or picked. OnItemInit must run first
 * to build the state table; after that, OnShowSetting or SwitchState choose a state. Clicks on an
 * owned slot go to the zone with the slot's index, and clicks on the outer frame open the info
 * popup.
 */
using UnityEngine;

public class GunItemUI : MonoBehaviour {
	public UISprite frameSprite;
    public UISprite selectSprite;
    public UISprite gunSprite;
    public UILabel  gunNameLabel;
    public UISprite maskSprite;
    public GameObject outerFrame;

    public Color colorDisable;
    public Color colorEnable;

    public int gunId;

    [HideInInspector] public GunZoneUI zoneUI;
    [HideInInspector] public int indexOfZone;

    /// <summary>
    /// Depth offset added by UpLayer and removed by LowLayer. Example: a gun sprite at depth 10
    /// moves to 310 while manually selected.
    /// </summary>
    const int cUpLayer=300;
    /// <summary>
    /// Must equal the number of ItemState members, since the state table is indexed by the enum's
    /// integer value.
    /// </summary>
    public const int cMaxState = 4;

    //---------------------------------------------
    GunItemBase[] itemStates;
    GunItemBase currentState;
    /// <summary>
    /// Set from outside; it decides whether clicks select the slot and whether the slot is drawn as
    /// locked.
    /// </summary>
    public bool isOwn;
    //---------------------------------------------

    void InitInfo()
    {
        gunSprite.spriteName = "gun_" + gunId.ToString();
        gunNameLabel.text = GunDataMgr.Inst.gunDamageMgr.GetGunName(gunId);
    }

	// Use this for initialization
	void Start () {
        UIEventListener.Get(this.gameObject).onClick = OnBtnClickIt;
        UIEventListener.Get(outerFrame).onClick = OnBtnClickOuterFame;
	}

    public void UpLayer()
    {
        selectSprite.depth += cUpLayer;
        gunSprite.depth += cUpLayer;
        gunNameLabel.depth += cUpLayer;
    }

    public void LowLayer()
    {
        selectSprite.depth -= cUpLayer;
        gunSprite.depth -= cUpLayer;
        gunNameLabel.depth -= cUpLayer;
    }

    //-----------------------------------------------
    // property
    public ItemState state
    {
        get
        {
            // Reads currentState, so at least one SwitchState call must have happened before this
            // is used.
            return currentState.state;
        }
    }

    //------------------------------------------------
    // btn event handle
    void OnBtnClickIt(GameObject obj)
    {
        // Slots that are not owned ignore the click, so a locked gun can never become the selected
        // one.
        if (!isOwn)
        {
            return;
        }

        zoneUI.OnSelectItem(indexOfZone);
    }

    void OnBtnClickOuterFame(GameObject obj)
    {
        // The outer frame is only active in the manual-selection state, so this info popup opens
        // only for a slot already picked.
        zoneUI.storeUI.gunInfoUI.ShowGunInfo(gunId);
    }

    //--------------------------------------------------
    // state handle
    public void OnItemInit()
    {
        InitInfo();

        itemStates = new GunItemBase[cMaxState];
        for (int i = 0;i<cMaxState;i++)
        {
            // The cast relies on the enum's declaration order, Disable=0 to ManuSelect=3, matching
            // the factory's mapping.
            itemStates[i] = GunItemBase.Create(this, (ItemState)i);
        }

        UISpriteData gunSpriteData = gunSprite.GetAtlasSprite();
        // Same aspect-keeping fit as the info popup, but 160 high. Example: 300x150 becomes
        // 320x160.
        float ratio = 1.0f * gunSpriteData.width / gunSpriteData.height;
        float height = 160;
        float width = 160 * ratio;

        gunSprite.width = (int)width;
        gunSprite.height = (int)height;
    }

    public void OnShowSetting()
    {
        // The equipped gun, if owned, shows as auto-selected, other owned guns as enabled, and
        // unowned ones as disabled.
        int currGunId = (int)(GunAppMoneyData.Inst.currGun);

        if (!isOwn)
        {
            SwitchState(ItemState.Disable);
        }
        else
        if (currGunId==gunId)
        {
            SwitchState(ItemState.AutoSelect);
        }
        else
        {
            SwitchState(ItemState.Enable);
        }
    }

    public void SwitchState(ItemState st)
    {
        if (currentState != null)
        {
            // Skipping a repeat of the current state matters for ManuSelect: entering it twice
            // would add cUpLayer twice with only one matching removal.
            if (currentState.state == st)
            {
                return;
            }

            currentState.OnExit();
        }
        
        // The old state exits before the new one enters, so a ManuSelect slot lowers its depth
        // before any other state redraws it.
        currentState = itemStates[(int)st];
        currentState.OnEnter();

    }


    public enum ItemState
    {
        Disable,
        Enable,
        AutoSelect,
        ManuSelect
    }


    // Display
    public void SetDisable()
    {
        outerFrame.SetActive(false);
        selectSprite.gameObject.SetActive(false);
        frameSprite.gameObject.SetActive(true);
        frameSprite.color = colorDisable;
        maskSprite.gameObject.SetActive(true);
    }

    public void SetEnable()
    {
        outerFrame.SetActive(false);
        selectSprite.gameObject.SetActive(false);
        frameSprite.gameObject.SetActive(true);
        frameSprite.color = colorEnable;
        maskSprite.gameObject.SetActive(false);
    }

    public void SetAutoSelect()
    {
        outerFrame.SetActive(false);
        selectSprite.gameObject.SetActive(true);
        selectSprite.color = colorEnable;
        frameSprite.gameObject.SetActive(false);
        maskSprite.gameObject.SetActive(false);
    }

    public void SetManuSelect()
    {
        outerFrame.SetActive(true);
        outerFrame.GetComponent<UISprite>().color = colorEnable;
        selectSprite.gameObject.SetActive(true);
        selectSprite.color = colorEnable;
        frameSprite.gameObject.SetActive(false);
        maskSprite.gameObject.SetActive(false);
    }
}

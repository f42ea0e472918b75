/*
 * Shows one zone's guns, tracks which are owned and which is selected, and runs the random unlock
 * spin. A spin collects the indices of unowned items, then Update steps the highlight through them
 * every 0.3 seconds until a counter runs out. RockingFinish then grants the gun it stopped on,
 * makes it the current gun, saves and tells the zone manager. Selecting an item makes it current
 * and saves; clicks and new spins are ignored while a spin runs.
 */
using UnityEngine;

public class GunZoneUI : MonoBehaviour {
    const float cRockingWaittingTime = 0.3f;
    public int ZoneIndex;

    public GunStoreUI storeUI;
    public GunItemUI[] gunItems;

    [HideInInspector] public int currentIndex;
    [HideInInspector] public bool currentInfoShow;
    /// <summary>
    /// hasGun and hasAllGun are cached by CheckZone from isOwn: at least one item owned, and every
    /// item owned.
    /// </summary>
    [HideInInspector] public bool hasGun;
    [HideInInspector] public bool hasAllGun;
    /// <summary>
    /// Indices into gunItems of the unowned items, filled by BuildTmpArray; sized for at most 16
    /// unowned items.
    /// </summary>
    int[] tmpArrays = new int[16];

    //---------------------------------------------------
    [HideInInspector] public bool isRocking;
    int   tmpCount;
    /// <summary>
    /// Position in tmpArrays now highlighted; targetRockIndex is the position the spin stops on and
    /// remainRockCount the steps still to take.
    /// </summary>
    int   rockIndex;
    int targetRockIndex;
    int remainRockCount;

    float waitTime;

    // -------------------------------------------------
    // check

    public bool IsGunAtZone(int gunId)
    {
        for (int i = 0;i<gunItems.Length;i++)
        {
            if (gunItems[i].gunId==gunId)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Unlike the cached hasAllGun, asks the saved data about each gun id.
    /// </summary>
    public bool HasAllGun()
    {
        for (int i = 0;i<gunItems.Length;i++)
        {
            if (! GunAppMoneyData.Inst.HasGunId( gunItems[i].gunId))
            {
                return false;
            }
        }
        return true;
    }

    public void CheckZone()
    {
        int count = 0;

        for (int i = 0;i<gunItems.Length;i++)
        {
            if (gunItems[i].isOwn)
            {
                count++;
            }
        }

        if (count==0)
        {
            hasGun = false;
        }
        else
        {
            hasGun = true;
        }

        if (count==gunItems.Length)
        {
            hasAllGun = true;
        }

        else
        {
            hasAllGun = false;
        }
    }
	
    public void OnZoneInit()
    {
        for (int i = 0;i< gunItems.Length; i++)
        {
            gunItems[i].zoneUI = this;
            // Gives each item a back-reference and its position in this zone before its own init
            // runs.
            gunItems[i].indexOfZone = i;
            gunItems[i].OnItemInit();
        }
    }
	// Update is called once per frame
	void Update () {
        if (!isRocking)
        {
            return;
        }

        // Update runs only while the zone's object is active, so a hidden zone pauses its spin.
        waitTime -= Time.deltaTime;
        if (waitTime > 0)
        {
            return;
        }

        RockingNext();
	}

    //--------------------------------------------------
    void FlushAllItem()
    {
        for (int i = 0; i < gunItems.Length; i++)
        {
            FlushItem(gunItems[i], i);
        }
    }

    void FlushItem(GunItemUI item , int i)
    {
        // Unowned items stay disabled except the one the spin highlights; the owned selected item
        // shows ManuSelect after a click or a win and AutoSelect when it is only the current gun.
        if (!item.isOwn)
        {
            if (isRocking && i==currentIndex)
            {
                item.SwitchState(GunItemUI.ItemState.Enable);
            }
            else
            {
                item.SwitchState(GunItemUI.ItemState.Disable);
            }
           
        }
        else
        if (currentIndex==i)
        {
            if (currentInfoShow)
            {
                item.SwitchState(GunItemUI.ItemState.ManuSelect);
            }
            else
            {
                item.SwitchState(GunItemUI.ItemState.AutoSelect);
            }
        }
        else
        {
            item.SwitchState(GunItemUI.ItemState.Enable);
        }
    }

    public void OnSettingInit()
    {
        for (int i = 0;i<gunItems.Length;i++)
        {
            gunItems[i].isOwn = GunAppMoneyData.Inst.HasGunId(gunItems[i].gunId);
        }
    }
    public void OnShowInit()
    {
        int currGunId = (int)(GunAppMoneyData.Inst.currGun);
        currentInfoShow = false;
        // Stays -1 when the current gun is not in this zone, so no item is drawn as selected.
        currentIndex = -1;

        for (int i = 0;i<gunItems.Length;i++)
        {
            gunItems[i].isOwn = GunAppMoneyData.Inst.HasGunId(gunItems[i].gunId);
            if (currGunId==gunItems[i].gunId)
            {
                currentIndex = i;
            }
        }

        FlushAllItem();
        // A cycle paid for before the zone was hidden grants its gun now.
        if (isRocking)
        {
            RockingFinish();
        }
    }

    void Awake()
    {
        OnZoneInit();
    }

    public void Show()
    {
        gameObject.SetActive(true);
        OnShowInit();
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    //-----------------------------------------------
    // unlock handle
    public int GetNoHaveGunCount()
    {

        int count = 0;
        for (int i = 0; i < gunItems.Length; i++)
        {
            if (!gunItems[i].isOwn)
            {
                count++;
            }
        }
        return count;

    }

    void BuildTmpArray()
    {
        int count = 0;
        for (int i = 0;i<gunItems.Length;i++)
        {
            if (!gunItems[i].isOwn)
            {
                tmpArrays[count] = i;
                count++;
            }
        }
        tmpCount = count;
    }

    void StartRocking()
    {
        currentInfoShow = false;
        isRocking = true;

        rockIndex = 0;

        waitTime = cRockingWaittingTime;
        currentIndex = tmpArrays[rockIndex];

        FlushAllItem();
        GameAudioMgr.Inst.PlayDing();
    }

    void RockingFinish()
    {
        isRocking = false;
        // The spin may have been cut short by OnShowInit, so the highlight is moved to the target
        // here.
        currentIndex = tmpArrays[targetRockIndex];
        currentInfoShow = true;

        int gunId = gunItems[currentIndex].gunId;
        gunItems[currentIndex].isOwn = true;

        GunAppMoneyData.Inst.AquireGun(gunId);
        GunAppMoneyData.Inst.SetCurrentGun((uint)gunId);

        GunAppMoneyMgr.Inst.DoSave();

        FlushAllItem();

        GameAudioMgr.Inst.PlayUnlock();
        storeUI.zoneMgrUI.OnZoneGunChange();
    }

    void RockingNext()
    {
        if (remainRockCount==0)
        {
            RockingFinish();
            return;
        }

        remainRockCount--;

        rockIndex++;
        if (rockIndex>=tmpCount)
        {
            rockIndex = 0;
        }

        waitTime = cRockingWaittingTime;
        currentIndex = tmpArrays[rockIndex];

        FlushAllItem();
        GameAudioMgr.Inst.PlayDing();
    }

    public void UnLockRandom()
    {
        if (isRocking)
        {
            return;
        }

        BuildTmpArray();
        // Example: 4 unowned items and rd 2 give 6 steps; starting at position 0 and wrapping
        // every 4, the highlight ends on position 2, which RockingFinish grants. The spin always
        // makes at least one full lap.
        int rd = Random.Range(0, tmpCount);

        remainRockCount = tmpCount + rd;
        targetRockIndex = rd;

        // In zone 0, when the step count comes out as 8 the target becomes position 3 and the
        // count is rebuilt as tmpCount + 3 so the stop still matches it; 8 unowned items and rd 0
        // give 11 steps.
        if (ZoneIndex==0 && remainRockCount==8)
        {
            targetRockIndex = 3;
            remainRockCount = tmpCount + targetRockIndex;
        }

        StartRocking();
    }

    public void OnSelectItem(int idx)
    {
        if (isRocking)
        {
            return;
        }

        currentInfoShow = true;
        currentIndex = idx;
        FlushAllItem();

        int gunId = gunItems[currentIndex].gunId;
        GunAppMoneyData.Inst.SetCurrentGun((uint)gunId);
        GunAppMoneyMgr.Inst.DoSave();

        GameAudioMgr.Inst.PlayGunReload(gunId);
    }
}

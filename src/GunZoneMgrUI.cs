/*
 * Pages between gun zones in the store, showing one at a time with left and right arrows. Zones
 * open in sequence: the second becomes reachable once every gun in the first is owned, and the
 * third once the second is full too. Each show reloads ownership in every zone, recounts open
 * zones, picks the zone to display, then updates arrows and visibility in that order, since each
 * step reads state the step before it set.
 */
using UnityEngine;

public class GunZoneMgrUI : MonoBehaviour {
    public GunZoneUI[] zones;
    public GameObject leftBtn;
    public GameObject rightBtn;

    /// <summary>
    /// Index into zones of the zone on display; the arrow handlers keep it between 0 and
    /// activeZoneCount - 1.
    /// </summary>
    [HideInInspector] public  int currentIdx;
    int activeZoneCount;

	// Use this for initialization
	void Start () {
        UIEventListener.Get(leftBtn).onClick = OnBtnLeft;
        UIEventListener.Get(rightBtn).onClick = OnBtnRight;
	}

    public bool HasAllGun()
    {
        for (int i = 0;i<zones.Length;i++)
        {
            if (!zones[i].HasAllGun())
            {
                return false;
            }
        }

        return true;
    }

    //---------------------------------------------------
    // active
    void OnFlushZone()
    {
        // Only open zones can be shown; every zone past activeZoneCount is hidden by the second
        // loop.
        for (int i = 0;i<activeZoneCount;i++)
        {
            if (i==currentIdx)
            {
                zones[i].Show();
            }
            else
            {
                zones[i].Hide();
            }
        }

        for (int i = activeZoneCount; i < zones.Length; i++)
        {
            zones[i].Hide();
        }
    }

    /// <summary>
    /// Called after a spin grants a gun, so a zone that just became full opens the next one and the
    /// right arrow appears; it neither switches nor re-shows zones.
    /// </summary>
    public void OnZoneGunChange()
    {
        CheckZoneMgr();
        FlushBtn();
    }

    void FlushBtn()
    {
        bool leftActive = true;
        bool rightActive = true;

        if (currentIdx==0)
        {
            leftActive = false;
        }

        if (currentIdx==activeZoneCount-1)
        {
            rightActive = false;
        }

        leftBtn.SetActive(leftActive);
        rightBtn.SetActive(rightActive);
    }

    void SetActiveZoneCount()
    {
        // Reads the cached hasAllGun flags, so CheckZone must run first; it needs at least two
        // zones and never counts more than three. Example: zone 0 full and zone 1 not gives 2.
        activeZoneCount = 1;
        if (!zones[0].hasAllGun)
        {
            return;
        }

        if (!zones[1].hasAllGun)
        {
            activeZoneCount = 2;
            return;
        }

        activeZoneCount = 3;
    }

    void CheckZoneMgr()
    {
        for (int i = 0;i<zones.Length;i++)
        {
            zones[i].CheckZone();
        }
        SetActiveZoneCount();
    }

    void PickCurrentZone()
    {
        // Prefers the newest open zone when none of its guns are owned, otherwise the zone holding
        // the current gun, falling back to zone 0.
        currentIdx = 0;

        if (activeZoneCount==1)
        {
            currentIdx = 0;
            return;
        }

        if (activeZoneCount==2 && !zones[1].hasGun)
        {
            currentIdx = 1;
            return;
        }

        if (activeZoneCount == 3 && !zones[2].hasGun)
        {
            currentIdx = 2;
            return;
        }

        int currGunId = (int)(GunAppMoneyData.Inst.currGun);
        for (int i = 0; i<activeZoneCount;i++)
        {
            if (zones[i].IsGunAtZone(currGunId))
            {
                currentIdx = i;
                break;
            }
        }

    }

    void OnShowInit()
    {

        // OnSettingInit reloads ownership from saved data for hidden zones too, because CheckZone
        // counts the cached isOwn flags.
        for (int i = 0; i < zones.Length; i++)
        {
            zones[i].OnSettingInit();
        }
        CheckZoneMgr();
        PickCurrentZone();
        FlushBtn();
        OnFlushZone();
    }

    public void Show()
    {
        OnShowInit();
    }

    public bool CanUnLock()
    {
        // Reads saved data for the current zone only, not the cached hasAllGun flag. A running
        // cycle refuses another unlock until it grants its gun.
        if (zones[currentIdx].HasAllGun() || zones[currentIdx].isRocking)
        {
            return false;
        }

        return true;
    }

    public void UnLockRandom()
    {
        zones[currentIdx].UnLockRandom();
    }

    void OnBtnLeft(GameObject obj)
    {
        currentIdx--;
        if (currentIdx<0)
        {
            currentIdx = 0;
        }
        FlushBtn();
        OnFlushZone();
        GameAudioMgr.Inst.PlayClick();
    }

    void OnBtnRight(GameObject obj)
    {
        currentIdx++;
        if (currentIdx>=activeZoneCount-1)
        {
            currentIdx = activeZoneCount - 1;
        }
        FlushBtn();
        OnFlushZone();
        GameAudioMgr.Inst.PlayClick();
    }
}

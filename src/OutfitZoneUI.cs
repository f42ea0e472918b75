/*
 * Runs the outfit zone: shows each outfit as owned, locked or selected and unlocks a random
 * unowned outfit with the same stepping spin as the gun zones. The spin collects unowned indices,
 * Update moves the highlight every 0.3 seconds, and RockingFinish grants the outfit it lands on,
 * makes it the current skin, saves and notifies the outfit store. Clicking an item makes it
 * current and saves unless a spin is running.
 */
using UnityEngine;

public class OutfitZoneUI : MonoBehaviour {
    const float cRockingWaittingTime = 0.3f;
    public OutfitStoreUI storeUI;

    public OutfitItemUI[] outfitItems;
    [HideInInspector] public  int currentIndex;

    [HideInInspector] public bool isRocking;
    int tmpCount;
    int rockIndex;
    int targetRockIndex;
    int remainRockCount;

    int[] tmpArrays = new int[16];
    float waitTime;
//------------------------------------------------
// show init
	void OnShowInit()
    {
        // Back-references and positions are handed to the items on every show, before each item
        // refreshes itself.
        for (int i = 0;i<outfitItems.Length;i++)
        {
            outfitItems[i].index = i;
            outfitItems[i].zone = this;
            outfitItems[i].OnShowInit();
        }

        // Uses the saved current skin value directly as an index into outfitItems.
        currentIndex = (int)GunAppMoneyData.Inst.currSkin;
        FlushAllItem();
    }

    void FLushItem(OutfitItemUI item, int i)
    {
        // Unowned outfits stay disabled except the one the spin highlights; owned ones show Sele
        // when selected and Enable otherwise, with no separate auto-selected state.
        if (!item.HasIt())
        {
            if (isRocking && i == currentIndex)
            {
                item.SetDisplayState(OutfitItemUI.OState.Enable);
            }
            else
            {
                item.SetDisplayState(OutfitItemUI.OState.Disabel);
            }
        }
        else
        if (currentIndex==i)
        {
            item.SetDisplayState(OutfitItemUI.OState.Sele);
        }
        else
        {
            item.SetDisplayState(OutfitItemUI.OState.Enable);
        }
    }

    public void FlushAllItem()
    {
        for (int i = 0;i<outfitItems.Length;i++)
        {
            FLushItem(outfitItems[i], i);
        }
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

    //--------------------------------------------
    void Update()
    {
        if (!isRocking)
        {
            return;
        }

        // waitTime counts down by frame time; once it reaches zero one step is taken and the wait
        // restarts at 0.3 seconds.
        waitTime -= Time.deltaTime;
        if (waitTime > 0)
        {
            return;
        }
        RockingNext();
    }
    //--------------------------------------------
    // unlock handle
    void BuildTmpArray()
    {
        int count = 0;
        for (int i = 0; i < outfitItems.Length; i++)
        {
            if (!outfitItems[i].HasIt())
            {
                tmpArrays[count] = i;
                count++;
            }
        }
        tmpCount = count;
    }

    void StartRocking()
    {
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
        // The highlight already stands here after the last step, since tmpCount + rd steps from
        // position 0 wrap back to rd.
        currentIndex = tmpArrays[targetRockIndex];

        int skinId = outfitItems[currentIndex].skinId;
        GunAppMoneyData.Inst.AquireSkin(skinId);

        GunAppMoneyData.Inst.SetCurrentSkin((uint)skinId);
        GunAppMoneyMgr.Inst.DoSave();

        FlushAllItem();

        GameAudioMgr.Inst.PlayUnlock();
        storeUI.OnGetNewOutfit();
    }

    void RockingNext()
    {
        if (remainRockCount == 0)
        {
            RockingFinish();
            return;
        }

        remainRockCount--;

        rockIndex++;
        if (rockIndex >= tmpCount)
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
        // Example: 3 unowned outfits and rd 1 give 4 steps over positions 1, 2, 0, 1, stopping on
        // position 1. Unlike the gun zone, no target override applies.
        int rd = Random.Range(0, tmpCount);

        remainRockCount = tmpCount + rd;
        targetRockIndex = rd;

        StartRocking();
    }

    public bool HasAll()
    {
        // Stops at the first unowned outfit; an empty list counts as having all.
        bool rst = true;

        for (int i = 0;i<outfitItems.Length;i++)
        {
            if (!outfitItems[i].HasIt())
            {
                rst = false;
                break;
            }
        }

        return rst;
    }

    public void OnSelectItem(int idx)
    {
        if (isRocking)
        {
            return;
        }

        currentIndex = idx;
        FlushAllItem();

        int skinId = outfitItems[currentIndex].skinId;
        GunAppMoneyData.Inst.SetCurrentSkin((uint)skinId);
        GunAppMoneyMgr.Inst.DoSave();

        GameAudioMgr.Inst.PlayClick();
    }
}

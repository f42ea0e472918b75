/*
 * Groups the anchor, damage and outfit tables behind one static instance. OnInit must run before
 * Inst or any field is used. It publishes the instance first and then creates and initialises each
 * sub-manager. OnRelease releases them in reverse order and clears Inst, after which Inst returns
 * null.
 */
using UnityEngine;

public class GunDataMgr
{
    public GunAnchorMgr gunAnchorMgr;
    public GunDamageMgr gunDamageMgr;
    public OutfitDataMgr outfitData;

    public GunDataMgr()
    {
    }

    public static GunDataMgr Inst
    {
        get { return _inst; }
    }

    /// <summary>
    /// Only ids 5, 11 and 48 count here. This list is separate from the bullet counts in
    /// GunDamageMgr, so changing one table does not update the other.
    /// </summary>
    public bool IsShotGun(int gId)
    {
        if (gId == 5 || gId == 11 || gId == 48)
            return true;
        return false;
    }

    public void OnInit()
    {
        _inst = this;

        gunAnchorMgr = new GunAnchorMgr();
        gunAnchorMgr.OnInit();

        gunDamageMgr = new GunDamageMgr();
        gunDamageMgr.OnInit();

        outfitData = new OutfitDataMgr();
        outfitData.OnInit();
    }

    public void OnRelease()
    {
        outfitData.OnRelease();

        gunDamageMgr.OnRelease();
        gunAnchorMgr.OnRelease();

        _inst = null;
    }

    /// <summary>
    /// OutfitDataMgr has no OnReset, so only the two gun tables are reset here.
    /// </summary>
    public void OnReset()
    {
        gunAnchorMgr.OnReset();
        gunDamageMgr.OnReset();
    }

    private static GunDataMgr _inst = null;
}

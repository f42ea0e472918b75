/*
 * Pools the bullet objects placed on the bullets controller and owns the shoot scheduler. OnInit
 * publishes the instance, then OnReset returns every pooled bullet to the free list in a
 * deactivated state. GetBullet moves one bullet from the free list to the active list. OnUpdate
 * advances the active bullets, returns the finished ones to the pool, and then ticks the
 * scheduler.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

public class BulletMgr
{   
    public GunBulletsMgrCtrl bulletMgrCtrl;

    public List<GunBulletCtrl> activeBullets = new List<GunBulletCtrl>();
    private List<GunBulletCtrl> freeBullets = new List<GunBulletCtrl>();

    public BulletShootMgr shootMgr;

    static BulletMgr _inst = null;
    public static BulletMgr Inst
    {
        get
        {
            return _inst;
        }
    }

    public void OnInit(GunGameCtrl ctrl)
    {
        _inst = this;
        bulletMgrCtrl = ctrl.bulletsMgrCtrl;

        shootMgr = new BulletShootMgr();
        shootMgr.OnInit();

        OnReset();
    }

    public void OnRelease()
    {
        shootMgr.OnRelease();
        _inst = null;
    }

    public void OnReset()
    {
        shootMgr.OnReset();

        activeBullets.Clear();
        // Rebuilds the free list from the full bullet array, so bullets that were in flight come
        // back too.
        BuildFreeList();
    }

    public void OnUpdate(float dt)
    {
        int c = activeBullets.Count;
        // Iterating backward lets FreeBullet remove the current entry without skipping the next
        // one.
        for (int i = c - 1; i >= 0; i--)
        {
            activeBullets[i].OnBulletUpdate(dt);

            if (activeBullets[i].IsFinished())
            {
                FreeBullet(activeBullets[i]);
            }
        }

        shootMgr.OnUpdate(dt);
    }

    private void BuildFreeList()
    {
        freeBullets.Clear();

        for (int i=0; i< bulletMgrCtrl.bullets.Length; i++)
        {
            freeBullets.Add(bulletMgrCtrl.bullets[i]);
            bulletMgrCtrl.bullets[i].BulletDeactive();
        }
    }

    /// <summary>
    /// Returns null when every pooled bullet is in flight; otherwise it takes the first free bullet
    /// and activates it.
    /// </summary>
    public GunBulletCtrl GetBullet()
    {
        int c = freeBullets.Count;
        if (c == 0)
            return null;

        GunBulletCtrl bulletActor = freeBullets[0];
        freeBullets.Remove(bulletActor);
        activeBullets.Add(bulletActor);

        bulletActor.BulletActive();
        return bulletActor;
    }

    private void FreeBullet( GunBulletCtrl bulletCtrl)
    {
        activeBullets.Remove(bulletCtrl);
        freeBullets.Add(bulletCtrl);
        bulletCtrl.BulletDeactive();
    }



}

/*
 * Pools the enemy actors: a fixed set of grunts kept in a free list, plus one boss, each bound to
 * a controller created by EnemyActorsCtrl. Spawning takes a grunt from the free list, shows it and
 * gives it a skin and position. It then makes that grunt the hero's focus and adds it to
 * GunActorsMgr's active list. Removal undoes this, returning grunts to the pool and hiding the
 * boss.
 */
using System.Collections.Generic;
using UnityEngine;

public class GunEnemySpawn
{
    private static GunEnemySpawn _inst = null;
    public static GunEnemySpawn Inst
    {
        get
        {
            return _inst;
        }
    }

    /// <summary>
    /// Size of the grunt pool; EnemyActorsCtrl creates this many controllers.
    /// </summary>
    public const int cMaxDogface = 2;
    public EnemyActorsCtrl ememyActorsCtrl;
    private GunActorDogface bossActor;
    private List<GunActorDogface> freeDogfaces = new List<GunActorDogface>();

    private void InitDogface()
    {
        for (int i = 0; i < cMaxDogface; i++)
        {
            GunActorDogface dif = new GunActorDogface();
            dif.OnInit(ememyActorsCtrl.enemyDogfaces[i]);
            dif.isBoss = false;
            PutDogface(dif);
        }
        bossActor = new GunActorDogface();
        bossActor.OnInit(ememyActorsCtrl.enemyBoss);
        bossActor.isBoss = true;
        // The boss stays hidden until SpwanBoss.
        bossActor.actorCtrl.gameObject.SetActive(false);
    }

    public void OnInit(ActorsCtrl ctrl)
    {
        _inst = this;
        ememyActorsCtrl = ctrl.enemyActorsCtrl;
        InitDogface();
    }

    public void OnRelease()
    {
        _inst = null;
    }

    public void OnReset()
    {
        // Only free grunts are reset, so active ones must be returned first, as
        // GunActorsMgr.OnReset does.
        for (int i = 0; i < freeDogfaces.Count; i++)
        {
            freeDogfaces[i].OnReset();
        }
        bossActor.OnReset();
    }

    public GunActorDogface GetDogface()
    {
        if (freeDogfaces.Count == 0)
        {
            // Null when every grunt is in use; SpwanDogface expects a free one.
            return null;
        }
        GunActorDogface ga = freeDogfaces[0];
        freeDogfaces.RemoveAt(0);
        ga.actorCtrl.gameObject.SetActive(true);
        return ga;
    }

    public void PutDogface(GunActorDogface ga)
    {
        freeDogfaces.Add(ga);
        ga.actorCtrl.gameObject.SetActive(false);
    }

    public void SpwanBoss(int block)
    {
        bossActor.actorCtrl.gameObject.SetActive(true);
        bossActor.SetBossSkin(block);
        GunActorHero.Inst.focusEmemy = bossActor;
        GunActorsMgr.Inst.bossActor = bossActor;
    }

    public void FreeBoss()
    {
        bossActor.actorCtrl.gameObject.SetActive(false);
    }

    public void SpwanDogface(int block)
    {
        GunActorDogface gd = GetDogface();
        gd.SetRandomSkin(block);
        GunActorHero.Inst.focusEmemy = gd;
        GunActorsMgr.Inst.activeDogfaceList.Add(gd);
    }

    public void RemoveDogface(GunActorDogface dog)
    {
        // Clearing the focus first keeps the hero from targeting an enemy that has left.
        if (GunActorHero.Inst.focusEmemy == dog)
        {
            GunActorHero.Inst.focusEmemy = null;
        }
        if (dog.isBoss)
        {
            FreeBoss();
            return;
        }
        GunActorsMgr.Inst.activeDogfaceList.Remove(dog);
        PutDogface(dog);
    }
}

/*
 * Top-level owner of a game's actors: it builds the hero and the enemy spawner on init. Each frame
 * it ticks the hero, the active grunts and any boss. On reset it returns every enemy to the
 * spawner before resetting the spawner and the hero. The static instance lets the spawner register
 * active enemies here.
 */
using System.Collections.Generic;
using UnityEngine;

public class GunActorsMgr
{
    private static GunActorsMgr _inst = null;
    public static GunActorsMgr Inst
    {
        get
        {
            return _inst;
        }
    }

    public ActorsCtrl actorsCtrl;
    private GunActorHero heroActor;
    public GunEnemySpawn enemySpawn;
    // active dogface
    public GunActorDogface bossActor;
    public bool isBossActive;
    public List<GunActorDogface> activeDogfaceList = new List<GunActorDogface>();

    public void OnInit(GunGameCtrl ctrl)
    {
        _inst = this;
        actorsCtrl = ctrl.actorsCtrl;
        heroActor = new GunActorHero();
        heroActor.OnInit(actorsCtrl.heroActorCtrl);
        enemySpawn = new GunEnemySpawn();
        enemySpawn.OnInit(actorsCtrl);
        activeDogfaceList.Clear();
        bossActor = null;
    }

    public void OnRelease()
    {
        enemySpawn.OnRelease();
        heroActor.OnRelease();
        _inst = null;
    }

    public void OnReset()
    {
        // Walks backward so removing entries skips none. All grunts are back in the free pool
        // before enemySpawn.OnReset resets that pool.
        for (int i = activeDogfaceList.Count - 1; i >= 0; i--)
        {
            GunActorDogface gd = activeDogfaceList[i];
            enemySpawn.PutDogface(gd);
            activeDogfaceList.Remove(gd);
        }
        if (bossActor != null)
        {
            enemySpawn.FreeBoss();
            bossActor = null;
        }
        enemySpawn.OnReset();
        heroActor.OnReset();
    }

    public void OnUpdate(float dt)
    {
        heroActor.OnUpdate(dt);
        for(int i = 0; i < activeDogfaceList.Count; i++)
        {
            activeDogfaceList[i].OnUpdate(dt);
        }
        if (bossActor != null)
        {
            bossActor.OnUpdate(dt);
        }
    }
}

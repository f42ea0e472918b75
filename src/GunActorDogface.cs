/*
 * An enemy actor used for both the pooled grunts and the single boss; it owns its own action
 * manager. SetRandomSkin and SetBossSkin revive the actor and rebuild its skin and gun. They then
 * place it at the spawn point for a stair block and start its entrance, so the action manager
 * finds posSpawn and posAppear already set. When its death action ends, the actor asks the spawner
 * to take it back.
 */
using System;
using UnityEngine;

public class GunActorDogface : GunActorBase
{
    public DogfaceActionMgr actionMgr;
    public Vector3 posAppear;
    public Vector3 posSpawn;
    public bool isBoss;

    public override void OnInit(GunActorCtrl ctrl)
    {
        base.OnInit(ctrl);
        type = ActorType.Dogface;
        // Each dogface gets its own manager, whose actions are built once here and reused on every
        // spawn.
        actionMgr = new DogfaceActionMgr();
        actionMgr.OnInit(this);
    }

    public override void OnRelease()
    {
        actionMgr.OnRelease();
        base.OnRelease();
    }

    public override void OnReset()
    {
        actionMgr.OnReset();
        base.OnReset();
    }

    public override void OnUpdate(float dt)
    {
        actionMgr.OnUpdate(dt);
    }

    public void OnActorExitGame()
    {
        GunEnemySpawn.Inst.RemoveDogface(this);
    }

    public void SetBossSkin(int block)
    {
        isDead = false;
        actorCtrl.OnInitSetting();
        SetColorMenSkin(GunGameLevelMgr.Inst.levelInfo.bossBody,
            GunGameLevelMgr.Inst.levelInfo.bossHead);
        int gunId = GunGameLevelMgr.Inst.levelInfo.bossGun;
        actorGunId = gunId;
        SetGun(gunId);
        actorCtrl.actorGunCtrl.GunInit(gunId);
        SetPosition(block) ;
        // The boss enters with a jump onto posAppear instead of the straight slide that grunts
        // use.
        actionMgr.DoBossAppearJump();
    }

    private Color GetRandomColor()
    {
        int i = UnityEngine.Random.Range(0, 4);
        if (i == 0)
        {
            return Color.blue;
        }
        if (i == 1)
        {
            return Color.yellow;
        }
        if (i == 2)
        {
            return Color.green;
        }
        if (i == 3)
        {
            return Color.red;
        }
        return Color.blue;
    }

    private void GetBodyHeadSize(out float body_w, out float body_h,
        out float head_w, out float head_h)
    {
        // Each of the three shapes is equally likely: 0 gives the tall shape, 1 the wide one and 2
        // the default.
        int i = UnityEngine.Random.Range(0, 3);
        int type = 1;
        if (i == 0)
        {
            type = 0;
        }
        else if (i == 1)
        {
            type = 2;
        }

        if (type == 0)
        {
            body_w = 0.8f;
            body_h = 1.5f;
            head_w = 0.6f;
            head_h = 0.8f;
        }
        else if (type == 2)
        {
            body_w = 1.5f;
            body_h = 1f;
            head_w = 1.4f;
            head_h = 0.7f;
        }
        else
        {
            body_w = 1f;
            body_h = 1f;
            head_w = 1.4f;
            head_h = 0.7f;
        }
    }

    public void SetRandomSkin(int block)
    {
        isDead = false;
        actorCtrl.OnInitSetting();
        Color bodyColor = GetRandomColor();
        float body_w, body_h;
        float head_w, head_h;
        GetBodyHeadSize(out body_w, out body_h,
            out head_w, out head_h);
        SetEmptySkin(body_w, body_h, bodyColor, head_w, head_h, Color.white);
        // Grunts always carry gun 1.
        int gunId = 1;
        actorGunId = gunId;
        SetGun(gunId);
        actorCtrl.actorGunCtrl.GunInit(gunId);
        SetPosition(block);
        actionMgr.DoAppear();
    }

    private void SetPosition(int block)
    {
        blockIdx = block;
        StairBlockCtrl b = StairCtrl.Inst.blocks[block];
        // The appear point and spawn side come from the block below, so block must be at least 1.
        // Example: ladderCount 3 and beginOffset 1 give offset 3. With lrFlag 1 the actor then
        // enters from one unit past the right screen edge and stops at x 3.5.
        StairBlockCtrl next = StairCtrl.Inst.blocks[block - 1];
        float x;
        float y = b.y_low;
        float xSpawn;
        int offset = next.ladderCount - 1 + next.beginOffset;
        if (next.lrFlag == 1)
        {
            x = 0.5f + offset;
            xSpawn = GunGameLayoutMgr.Inst.screenHelfWidth + 1;
        }
        else
        {
            x = -0.5f - offset;
            xSpawn = -GunGameLayoutMgr.Inst.screenHelfWidth - 1;
        }
        // A 180 degree turn about y mirrors the actor to face the other way on blocks with lrFlag
        // 0.
        if (b.lrFlag == 0)
        {
            actorCtrl.gameObject.transform.localEulerAngles
                = new Vector3(0, 180, 0);
        }
        else
        {
            actorCtrl.gameObject.transform.localEulerAngles
                = new Vector3(0, 0, 0);
        }

        posAppear = new Vector3(x, y, 0);
        posSpawn = new Vector3(xSpawn, y, 0);
        // The actor starts off-screen, and its entrance action moves it to posAppear.
        actorCtrl.gameObject.transform.localPosition
            = posSpawn;
    }
}

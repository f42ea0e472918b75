/*
 * The player actor, reachable through a static instance that is set in OnInit and cleared in
 * OnRelease. It owns the hero's action and attack managers and follows gun and skin change events
 * while registered. Each time a game is prepared, it sets up its gun, outfit and starting spot on
 * stair block 0. OnResur revives the hero where it died by jumping back down to the position
 * recorded at death.
 */
using UnityEngine;

public class GunActorHero : GunActorBase
{
    private static GunActorHero _inst = null;
    public static GunActorHero Inst
    {
        get
        {
            return _inst;
        }
    }

    public HeroActionMgr actionMgr;
    /// <summary>
    /// The enemy the hero is fighting. The spawner sets it on each spawn and clears it when that
    /// enemy is removed.
    /// </summary>
    public GunActorDogface focusEmemy;
    public HeroAttackMgr attackMgr;

    // state
    public bool isUpStair;   // 是否向上
    public bool isShootBoss;  // 是否射杀boss

    public int gunBulletCount;
    public int gunBulletDamage;
    public int shootHeadCount;
    /// <summary>
    /// Filled by HeroActionMgr.DoDead and used as the landing point of the revive jump.
    /// </summary>
    public Vector3 deadLocalPos; // 死亡的位置

    public override void OnInit(GunActorCtrl ctrl)
    {
        _inst = this;
        base.OnInit(ctrl);
        type = ActorType.Hero;
        actionMgr = new HeroActionMgr();
        actionMgr.OnInit(this);
        attackMgr = new HeroAttackMgr();
        attackMgr.OnInit(this);
        GunEventMgr.Inst.mEventOp.RegisterEventProcess(GunEventMgr.msgGameGunChange, OnEventGunChange);
        GunEventMgr.Inst.mEventOp.RegisterEventProcess(GunEventMgr.msgGameSkinChange, OnEventSkinChange);
    }

    public override void OnRelease()
    {
        // Guarded so release still completes when no event manager instance exists.
        if (GunEventMgr.Inst != null)
        {
            GunEventMgr.Inst.mEventOp.UnRegisterEventProcess(GunEventMgr.msgGameGunChange, OnEventGunChange);
            GunEventMgr.Inst.mEventOp.UnRegisterEventProcess(GunEventMgr.msgGameSkinChange, OnEventSkinChange);
        }
        attackMgr.OnRelease();
        actionMgr.OnRelease();
        base.OnRelease();
        _inst = null;
    }

    public override void OnReset()
    {
        OnGamePrepare();
        actionMgr.OnReset();
        attackMgr.OnReset();
        base.OnReset();
    }

    public void OnResur()
    {
        isDead = false;
        isUpStair = false;
        isShootBoss = false;
        shootHeadCount = 0;
        actorCtrl.OnInitSetting();
        // Facing follows the current block, by the same rule InitPostion uses.
        StairBlockCtrl b = StairCtrl.Inst.blocks[blockIdx];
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
        actionMgr.DoJumpDown();
    }

    public void OnGamePrepare()
    {
        blockIdx = 0;
        isDead = false;
        isUpStair = false;
        isShootBoss = false;
        isJumpingDown = false;
        shootHeadCount = 0;
        InitSkin();
        InitPostion();
        actorCtrl.OnInitSetting();
    }

    public override void OnUpdate(float dt)
    {
        actionMgr.OnUpdate(dt);
    }

    public void MoveToNextBlock()
    {
        actionMgr.DoMoveUp();
    }

    private void InitPostion()
    {
        int block = blockIdx;
        StairBlockCtrl b = StairCtrl.Inst.blocks[block];
        float x;
        float y = b.y_low;
        // On block 0 the hero stands 2 cells in: x is 2.5 when lrFlag is 0 and -2.5 otherwise.
        int offset = 2; // 第0块阶梯3个格挡
        if (b.lrFlag == 0)
        {
            x = 0.5f + offset;
        }
        else
        {
            x = -0.5f - offset;
        }
        actorCtrl.gameObject.transform.localPosition
            = new Vector3(x, y, 0);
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
    }

    private void OnSetGun(int gunId)
    {
        // Records the id, swaps the gun sprite and anchor, sets up the gun controller and reloads
        // bullet count and damage, so a gun change takes full effect.
        actorGunId = gunId;
        SetGun(gunId);
        actorCtrl.actorGunCtrl.GunInit(gunId);
        InitGunParam(gunId);
    }

    private void OnEventGunChange(object obj)
    {
        // The event payload is ignored; the current selection is read from the saved money data.
        int n = (int)GunAppMoneyData.Inst.currGun;
        OnSetGun(n);
    }

    private void OnEventSkinChange(object obj)
    {
        int n = (int)GunAppMoneyData.Inst.currSkin;
        SetOutfits(n);
    }

    private void SetSpriteSimple(SpriteRenderer render, string str)
    {
        render.sprite = GunSpriteAtlasCtrl.Inst.gunmenAtlas.GetSprite(str);
        render.drawMode = SpriteDrawMode.Simple;
    }

    private void SetOutfits(int id)
    {
        // Outfit 0 is a plain yellow body block with a white head; other ids load body and head
        // sprites by name from the outfit data.
        if (id == 0)
        {
            SetEmptySkin(1f, 1f, Color.yellow, 1.4f, 0.8f, Color.white);
            return;
        }
        string strHead = GunDataMgr.Inst.outfitData.GetHead(id);
        string strBody = GunDataMgr.Inst.outfitData.GetBody(id);
        SetSpriteSimple(actorCtrl.bodyRender, strBody);
        SetSpriteSimple(actorCtrl.headRender, strHead);

        // Simple draw mode keeps the sprite's own size, so the heights come from the sprite rects
        // divided by 100 and stack the head on the body.
        Vector3 p1 = Vector3.zero;
        Vector3 p2 = Vector3.zero;
        float bh = actorCtrl.bodyRender.sprite.rect.height / 100f;
        float hh = actorCtrl.headRender.sprite.rect.height / 100f;
        p1.y = bh / 2f;
        p2.y = bh + hh / 2f;
        actorCtrl.bodyRender.transform.localPosition = p1;
        actorCtrl.headRender.transform.localPosition = p2;
        actorCtrl.bodyRender.transform.localScale = Vector3.one;
        actorCtrl.headRender.transform.localScale = Vector3.one;
    }

    private void InitSkin()
    {
        int n = (int)GunAppMoneyData.Inst.currGun;
        // With debug on, a nonzero HeroGunId overrides the selected gun.
        if (GunDebugCtrl.Inst.debugOpen
            && GunDebugCtrl.Inst.HeroGunId != 0)
        {
            n = GunDebugCtrl.Inst.HeroGunId;
        }
        OnSetGun(n);

        n = (int)GunAppMoneyData.Inst.currSkin;
        SetOutfits(n);
    }

    private void InitGunParam(int gunId)
    {
        gunBulletCount = GunDataMgr.Inst.gunDamageMgr.GetGunBulletCount(gunId);
        gunBulletDamage = GunDataMgr.Inst.gunDamageMgr.GetGunDamage(gunId);
    }
}

/*
 * Drives the hero's shooting turn. OnStartAction readies the attack manager, picks a swing period
 * and curve from the current level, points the gun at -90 degrees and shows the aim line. In Aim
 * the gun swings back and forth until the left mouse button is pressed; that fires through
 * BulletMgr, hides the aim line and starts ShootRecoilAct. Recoil waits until both the recoil
 * animation and the shoot manager are done, in either order, then resets the gun angle and
 * finishes.
 */
using UnityEngine;

public class HeroActionShoot : ActorActionBase
{

    private enum ShootState
    {
        Aim,
        Recoil,
        Finshed,
    }



    ShootRecoilAct recoilAct = new ShootRecoilAct();

    /// <summary>
    /// Cast in the constructor, so mgr.actor must already be a GunActorHero when the action is
    /// built.
    /// </summary>
    GunActorHero hero;
    /// <summary>
    /// Seconds for one sweep; a full back-and-forth takes twice this long.
    /// </summary>
    float aimRoundTime;
    float currTime;
    AnimationCurve curve;

    ShootState state;

    /// <summary>
    /// Recoil and bullets finish independently, so each flag is latched once its part is done.
    /// </summary>
    bool recoilFinish;
    bool shootFinish;

    public HeroActionShoot(ActorActionMgr mgr) : base(mgr)
    {
        this.hero = (GunActorHero)mgr.actor;
    }

    void OnSettingVar()
    {
        int level = GunGameLevelMgr.Inst.currentLevel;
        // Higher levels swing faster. For example, level 45 gives 1.10 seconds and level 300 gives
        // 0.7.
        if(level<10)
        {
            this.aimRoundTime = 1.3f;
        }
        else if (level < 20) this.aimRoundTime = 1.25f;
        else if (level < 30) this.aimRoundTime = 1.2f;
        else if (level < 40) this.aimRoundTime = 1.15f;
        else if (level < 50) this.aimRoundTime = 1.10f;
        else if (level < 70) this.aimRoundTime = 1.05f;
        else if (level < 100) this.aimRoundTime = 1.00f;
        else if (level < 150) this.aimRoundTime = 0.9f;
        else if (level < 200) this.aimRoundTime = 0.8f;
        else if (level < 250) this.aimRoundTime = 0.75f;
        else this.aimRoundTime = 0.7f;
        // 动画
        if(level < 10)
        {
            this.curve = CurveGunShootCtrl.Inst.normalCurve;
        }
        else
        {
            // From level 10 on, the first special curve replaces the normal one.
            this.curve = CurveGunShootCtrl.Inst.specilCurves[0];
        }
        this.currTime = 0;
        this.state = ShootState.Aim;
    }

    public override bool IsFinished()
    {
        if (this.state == ShootState.Finshed) return true;
        return false;
    }

    public override void OnStartAction()
    {
        this.hero.attackMgr.OnReadyAttack();
        this.OnSettingVar();
        // 枪旋转到90度
        this.actionMgr.actor.actorCtrl.gunRender.transform.localEulerAngles = new Vector3(0, 0, -90);
        this.actionMgr.actor.actorCtrl.actorGunCtrl.aimLineRender.gameObject.SetActive(true);
    }

    void ShootBullet()
    {
        BulletMgr.Inst.shootMgr.HeroShoot();
    }

    void DoShoot()
    {
        this.ShootBullet();
        this.actionMgr.actor.actorCtrl.actorGunCtrl.aimLineRender.gameObject.SetActive(false);
        this.EnterRecoil();
    }

    void EnterFinish()
    {
        this.actionMgr.actor.actorCtrl.gunRender.transform.localEulerAngles = new Vector3(0, 0, -90);
        this.state = ShootState.Finshed;
    }

    void EnterRecoil()
    {
        this.state = ShootState.Recoil;
        this.recoilAct.DoRecoil(this.hero);
        this.recoilFinish = false;
        this.shootFinish = false;
    }

    void OnUpdateRecoil(float dt)
    {
        // The flag stops OnUpdateRecoil from being called again after it returned 1; another call
        // would run its finish step again.
        if (!this.recoilFinish && this.recoilAct.OnUpdateRecoil(dt) == 1)
        {
            this.recoilFinish = true;
        }
        if (!this.shootFinish && BulletMgr.Inst.shootMgr.IsShootFinish())
        {
            this.shootFinish = true;
        }
        if (this.recoilFinish && this.shootFinish)
        {
            this.EnterFinish();
        }
    }


    void OnUpdateAim(float dt)
    {
        // The press is checked before time advances, so the shot uses the angle shown in the
        // previous frame.
        if(Input.GetMouseButtonDown(0))
        {
            this.DoShoot();
            return;
        }
        this.currTime += dt;
        if(this.currTime>= aimRoundTime *2)
        {
            // Subtracting keeps the overshoot, so the swing stays in phase within one 2 ×
            // aimRoundTime cycle.
            this.currTime -= aimRoundTime * 2;
        }
        float r = 0;
        // r rises from 0 to 1 in the first half of the cycle and falls back in the second. With
        // aimRoundTime 1.0 and currTime 1.5, r is 0.5.
        if (this.currTime < aimRoundTime)
        {
            r = this.currTime / aimRoundTime;
        }
        else
        {
            r = (aimRoundTime * 2 - this.currTime ) / aimRoundTime;
        }
        // A curve value of 0.5 adds 30 degrees, giving an angle of -60.
        float add = curve.Evaluate(r) * 60;
        float angle = -90 + add;
        this.actionMgr.actor.actorCtrl.gunRender.transform.localEulerAngles = new Vector3(0, 0, angle);
    }

    public override void OnUpdateAction(float dt)
    {
        if(state == ShootState.Aim)
        {
            this.OnUpdateAim(dt);
        }
        else if(state == ShootState.Recoil)
        {
            this.OnUpdateRecoil(dt);
        }
    }
}

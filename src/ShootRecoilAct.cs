/*
 * Animates a gun kicking back along its barrel when it fires. DoRecoil picks the duration, curve
 * and distance from the shooter and its gun, records the gun's position, derives a direction from
 * its z angle and starts the shot effect. OnUpdateRecoil is called each frame until it returns 1;
 * at that point the gun goes back to its recorded position and the effect is hidden.
 */
using UnityEngine;

// 开枪时候的枪体后退动画
public class ShootRecoilAct
{
    private const float cRecoilTime_1 = 0.2f;
    private const float cRecoilTime_2 = 0.22f;
    private const float cRecoilTime_3 = 0.24f;

    GunActorBase actor;

    float totalTime;
    AnimationCurve curve;
    float backDistance;

    Vector3 oriGunPos;
    Vector3 gunMoveDir;

    float time;


    void InitPosition()
    {
        time = 0;
        oriGunPos = actor.actorCtrl.gunRender.transform.localPosition;
        gunMoveDir = Vector3.zero;
        // localEulerAngles reports 0 to 360. So the aiming angle -90 reads as 270, and the
        // direction becomes (sin 270°, -cos 270°) = (-1, 0).
        float angle = this.actor.actorCtrl.gunRender.transform.localEulerAngles.z;
        float r = angle * Mathf.PI / 180;
        gunMoveDir.x = Mathf.Sin(r);
        gunMoveDir.y = -Mathf.Cos(r);
    }

    void UseShootOneBullet()
    {
        this.totalTime = cRecoilTime_1;
        this.curve = CurveGunShootCtrl.Inst.recoilCurves[0];
        this.backDistance = 0.9f;
    }

    void UseShoot2()
    {
        this.totalTime = cRecoilTime_2;
        this.curve = CurveGunShootCtrl.Inst.recoilCurves[1];
        this.backDistance = 1.0f;
    }

    void UseShoot3()
    {
        this.totalTime = cRecoilTime_3;
        this.curve = CurveGunShootCtrl.Inst.recoilCurves[2];
        this.backDistance = 1f;
    }

    /// <summary>
    /// A non-hero shooter, a single bullet or a shotgun gets the single-shot settings. Otherwise
    /// two bullets select the second set and any other count the third.
    /// </summary>
    void InitSettingRecoil()
    {
        if(this.actor!=GunActorHero.Inst)
        {
            this.UseShootOneBullet();
            return;
        }
        if(GunActorHero.Inst.gunBulletCount == 1)
        {
            this.UseShootOneBullet();
            return;
        }
        if(GunDataMgr.Inst.IsShotGun(GunActorHero.Inst.actorGunId))
        {
            this.UseShootOneBullet();
            return;
        }
        if (GunActorHero.Inst.gunBulletCount == 2)
        {
            this.UseShoot2();
            return;
        }
        this.UseShoot3();
    }

    public void DoRecoil(GunActorBase ac)
    {
        actor = ac;

        // Settings are chosen first because the effect below takes its duration from totalTime.
        InitSettingRecoil();
        InitPosition();
		// The effect is shown 0.03 seconds shorter than the recoil, for example 0.17 seconds for a
		// single shot.
		this.actor.actorCtrl.actorGunCtrl.shootEffectCtrl.ShowShootEffect(this.totalTime-0.03f);
    }

    void OnFinishRecoil()
    {
        this.actor.actorCtrl.gunRender.transform.localPosition = oriGunPos;
		this.actor.actorCtrl.actorGunCtrl.shootEffectCtrl.Hide();
	}

    /// <summary>
    /// 返回 1 - 表示动画完毕
    /// </summary>
    public int OnUpdateRecoil(float dt)
    {
        this.time += dt;
        // Calls after the end keep restoring the gun and returning 1.
        if(this.time>=this.totalTime)
        {
            this.OnFinishRecoil();
            return 1;
        }
        // 反向回位
        float r = this.curve.Evaluate(this.time / totalTime);
        // The offset is backDistance times the curve value. For example, a curve value of 0.5 with
        // distance 0.9 moves the gun 0.45 along gunMoveDir.
        Vector3 p = this.oriGunPos + this.gunMoveDir * (this.backDistance * r);
        this.actor.actorCtrl.gunRender.transform.localPosition = p;
        return 0;
    }
}

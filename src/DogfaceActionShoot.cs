/*
 * Aims the enemy's gun at the hero, fires once, then waits for the shot to resolve, stepping
 * through Aim, AfterShoot and Finished. The target angle is worked out at start. Over the aim time
 * the gun turns linearly from its resting -90 degrees to that angle, and then the bullet manager
 * is asked to shoot. The action ends once the bullet manager reports the shot done, and the gun
 * goes back to -90.
 */
using UnityEngine;

public class DogfaceActionShoot : ActorActionBase
{
    public enum EState
    {
        Aim = 0,
        AfterShoot = 1,
        Finished = 2,
    }
    /// <summary>
    /// Seconds spent turning the gun before firing.
    /// </summary>
    private const float cAimTime = 0.2f;
    private GunActorDogface dogface;
    private EState state;
    private float time;
    private float tarAngle;
    private Vector3 targetPos;

    public DogfaceActionShoot(ActorActionMgr mgr)
        : base(mgr)
    {
        dogface = (GunActorDogface)mgr.actor;
    }

    public override bool IsFinished()
    {
        if (state == EState.Finished)
        {
            return true;
        }
        return false;
    }

    public override void OnStartAction()
    {
        time = 0;
        state = EState.Aim;

        // target
        targetPos = GunActorHero.Inst.actorCtrl.transform.localPosition;
        // Aim half a unit above the hero's origin; on level 1 grunts aim 2 units higher still.
        targetPos.y += 0.5f;
        if (GunGameLevelMgr.Inst.currentLevel == 1 && dogface.isBoss == false)
        {
            targetPos.y += 2f;
        }
        // aim
        Vector3 gunPos = dogface.actorCtrl.actorGunCtrl.shootPoint.gameObject.transform.position;
        // Only the size of the slope is kept, so the angle lies between 0 and 90 degrees. Example:
        // gun at (0, 3) and target at (3, 0) give k 1, angle 45 and tarAngle -135.
        float k = (gunPos.y - targetPos.y) / (gunPos.x - targetPos.x);
        if (k < 0)
        {
            k = -k;
        }
        float angle = 180 * Mathf.Atan(k) / Mathf.PI;
        tarAngle = -90 - angle;
    }

    private void DoShoot()
    {
        Vector3 tarAngles = new Vector3(0, 0, tarAngle);
        dogface.actorCtrl.gunRender.gameObject.transform.localEulerAngles = tarAngles;
        state = EState.AfterShoot;
        BulletMgr.Inst.shootMgr.EnemyShoot(dogface, targetPos);
    }

    private void SetShootFinish()
    {
        state = EState.Finished;
        dogface.actorCtrl.gunRender.gameObject.transform.localEulerAngles = new Vector3(0, 0, -90);
    }

    private void OnAfterShoot(float dt)
    {
        if (BulletMgr.Inst.shootMgr.IsShootFinish())
        {
            SetShootFinish();
        }

    }

    private void OnUpdateAim(float dt)
    {
        time += dt;
        if (time >= cAimTime)
        {
            DoShoot();
            return;
        }
        // Linear blend from -90: with tarAngle -135, at 0.1 s k is 0.5 and the angle is -112.5.
        float k = time / cAimTime;
        float angle = -90 + (tarAngle + 90) * k;
        Vector3 tarAngles = new Vector3(0, 0, angle);
        dogface.actorCtrl.gunRender.gameObject.transform.localEulerAngles = tarAngles;
    }

    public override void OnUpdateAction(float dt)
    {
        if (state == EState.Aim)
        {
            OnUpdateAim(dt);
            return;
        }
        if (state == EState.AfterShoot)
        {
            OnAfterShoot(dt);
        }
    }

}

using UnityEngine;

/// <summary>
/// Plays as a user would: taps when the hero's aim line points at the target, worked out from the
/// shoot point, the aim line and the target's place as BulletChecker does.
/// </summary>
public static class Aim
{
    static Vector3 lastTargetPos;

    /// <summary>
    /// True when a bullet fired now would reach the target's head or body before any step of the
    /// block below it.
    /// </summary>
    public static bool OnTarget()
    {
        GunActorHero hero = GunActorHero.Inst;
        GunActorDogface target = hero.focusEmemy;
        ActorGunCtrl gun = hero.actorCtrl.actorGunCtrl;
        if (target == null || hero.isDead || !gun.aimLineRender.gameObject.activeInHierarchy)
        {
            return false;
        }
        Vector3 tpos = target.actorCtrl.transform.localPosition;
        bool still = Vector3.Distance(tpos, lastTargetPos) < 1e-4f;
        lastTargetPos = tpos;
        if (!still || target.isDead || target.isJumpingDown)
        {
            return false;
        }
        Vector3 from = gun.shootPoint.transform.position;
        Vector3 dir = (gun.aimLineRender.transform.position - from).normalized;
        Vector2 body = target.actorCtrl.bodyRender.size;
        Vector2 head = target.actorCtrl.headRender.size;
        float side = StairCtrl.Inst.blocks[target.blockIdx].lrFlag == 0 ? -1 : 1;
        float edge = tpos.x + side * body.x / 2;
        float y = from.y + dir.y * (edge - from.x) / dir.x;
        if ((edge - from.x) / dir.x > 23 || y < tpos.y + 0.1f || y > tpos.y + body.y + head.y - 0.1f)
        {
            return false;
        }
        var steps = new BlockCheckNode();
        steps.BuildData(target.blockIdx - 1);
        for (int i = 0; i < steps.count; i++)
        {
            BlockCheckNode.Item it = steps.items[i];
            float sy = from.y + dir.y * (it.x - from.x) / dir.x;
            bool between = (it.x - from.x) * (edge - it.x) >= 0;
            if (between && sy >= it.y - 0.1f && sy <= it.y + 1.1f)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// True when the hero aims at more than 55 degrees up, over any guard's head.
    /// </summary>
    public static bool OverTarget()
    {
        ActorGunCtrl gun = GunActorHero.Inst.actorCtrl.actorGunCtrl;
        return gun.aimLineRender.gameObject.activeInHierarchy && gun.transform.localEulerAngles.z > -35;
    }

    /// <summary>
    /// Runs frames, tapping when shot says, until done holds or the time runs out.
    /// </summary>
    public static bool PlayUntil(System.Func<bool> done, float seconds)
    {
        return PlayUntil(done, seconds, OnTarget);
    }

    public static bool PlayUntil(System.Func<bool> done, float seconds, System.Func<bool> shot)
    {
        for (int frame = 0; frame < seconds * 30; frame++)
        {
            if (done())
            {
                return true;
            }
            if (shot())
            {
                Input.Tap();
            }
            EngineLoop.RunFrame(1f / 30);
        }
        return done();
    }
}

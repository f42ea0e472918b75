/*
 * Runs a two-phase death animation as a small state machine. Beat moves the actor 2.8 units
 * sideways over 0.4 seconds while a curve lifts it by up to 4.8 units and it turns to -180
 * degrees. Drop then sinks it straight down at 40 units per second for 0.6 seconds before the
 * action reports finished. OnStartAction marks the actor dead, hides its gun and chooses the side
 * from the current block's lrFlag.
 */
using UnityEngine;

public class ActorActionDead : ActorActionBase
{
    public enum DState
    {
        Beat, Drop, Finished
    }
    
    // 被击飞的那个距离
    public const float cBeatBack = 2.8f;
    public const float cBeatHigh = 4.8f;
    public const float cBeatTime = 0.4f;
    public const float cDropSpeed = 40;
    public const float cDropTime = 0.6f;

    /// <summary>
    /// Only Beat and Drop receive updates; Finished stays put.
    /// </summary>
    DState state;

    float time;
    Vector2 oriPos;
    Vector3 beatTargetPos;
    float xOffsetBeat;

    public ActorActionDead(ActorActionMgr mgr) : base(mgr)
    {
    }

    public override bool IsFinished()
    {
        if (this.state == DState.Finished) return true;
        return false;
    }

    public override void OnStartAction()
    {
        this.state = DState.Beat;
        this.time = 0;
        this.actionMgr.actor.isDead = true;
        this.actionMgr.actor.actorCtrl.actorGunCtrl.HideGun();
        // 计算出击飞的方向
        StairBlockCtrl blockCtrl = StairCtrl.Inst.blocks[this.actionMgr.actor.blockIdx];
        // lrFlag 0 throws the actor toward positive x; any other value throws it toward negative
        // x.
        if (blockCtrl.lrFlag == 0)
        {
            this.xOffsetBeat = cBeatBack;
        }
        else
        {
            this.xOffsetBeat = -cBeatBack;
        }
        Vector3 currPos = this.actionMgr.actor.actorCtrl.transform.localPosition;
        this.beatTargetPos = currPos;
        this.beatTargetPos.x += this.xOffsetBeat;
        // Only oriPos.x is read later. The arc's base height comes from beatTargetPos.y, which
        // equals the starting y.
        this.oriPos = currPos;
    }

    void EnterDrop()
    {
        this.state = DState.Drop;
        this.time = 0;
        // Snaps to the exact end of the arc and the final angle, so a last Beat frame that stopped
        // short does not leave the pose incomplete.
        this.actionMgr.actor.actorCtrl.transform.localPosition = this.beatTargetPos;
        this.actionMgr.actor.actorCtrl.transform.localEulerAngles = new Vector3(0, 0, -180);
    }

    void EnterFinish()
    {
        this.state = DState.Finished;
    }

    void OnUpdateBeat(float dt)
    {
        this.time += dt;
        if(this.time>= cBeatTime)
        {
            // 击飞到了
            this.EnterDrop();
            return;
        }
        // 设置位置
        float r = this.time / cBeatTime;
        // x moves linearly. At time 0.2, r is 0.5, so x is ±1.4 from the start.
        float x = r * this.xOffsetBeat + this.oriPos.x;
        float y = ActorAimCurveCtrl.Inst.deadDropCurve.Evaluate(r) * cBeatHigh;
        y += beatTargetPos.y;
        this.actionMgr.actor.actorCtrl.transform.localPosition = new Vector3(x, y, 0);
        // 设置角度
        float zRotate = r * -180;
        this.actionMgr.actor.actorCtrl.transform.localEulerAngles = new Vector3(0, 0, zRotate);
    }

    void OnUpdateDrop(float dt)
    {
        // Drop keeps x as it is. Because the time check comes after the move, the actor falls
        // about 24 units (40 × 0.6) or slightly more, depending on frame steps.
        float offY = dt * cDropSpeed;
        Vector3 currPos = this.actionMgr.actor.actorCtrl.transform.localPosition;
        currPos.y -= offY;
        this.actionMgr.actor.actorCtrl.transform.localPosition = currPos;
        this.time += dt;
        if(this.time>= cDropTime)
        {
            this.EnterFinish();
        }
    }

    public override void OnUpdateAction(float dt)
    {
        if(this.state == DState.Beat)
        {
            this.OnUpdateBeat(dt);
        }
        else if(this.state == DState.Drop)
        {
            this.OnUpdateDrop(dt);
        }
    }
}

/*
 * Plays a short hit reaction. On start it records the actor's local position and picks a push
 * direction from the current stair block's lrFlag. Each update then pushes the actor sideways
 * along a curve for 0.15 seconds and plays one hit voice after 0.12 seconds. Both the timeout and
 * StopAction go through SetFinished, which puts the actor back at the recorded position.
 */
using UnityEngine;

public class ActorActionBehit : ActorActionBase
{
    private const float cBackTime = 0.15f;
    private const float cVoiceTime = 0.12f;
    private const float cBackOffset = 0.4f;

    private bool finished;
    private bool voice;

    /// <summary>
    /// Restored by SetFinished, so the push never leaves a lasting offset.
    /// </summary>
    private Vector3 oriPos;
    private float time;

    //后移的offset, 和受力方向相同
    float backDistance;

    public ActorActionBehit(ActorActionMgr mgr) : base(mgr)
    {
    }

    public override bool IsFinished()
    {
        return this.finished;
    }

    void SetFinished()
    {
        this.finished = true;
        // 重制到最开始的位置
        this.actionMgr.actor.actorCtrl.transform.localPosition = this.oriPos;
    }

    public override void StopAction()
    {
        SetFinished();
    }

    public override void OnStartAction()
    {
        this.voice = false;
        this.finished = false;
        oriPos = this.actionMgr.actor.actorCtrl.transform.localPosition;
        time = 0;
        StairBlockCtrl blockCtrl = StairCtrl.Inst.blocks[this.actionMgr.actor.blockIdx];
        if(blockCtrl.lrFlag == 1)
        {
            // lrFlag 1 pushes toward negative x; any other value pushes toward positive x.
            this.backDistance = -cBackOffset;
        }
        else
        {
            this.backDistance = cBackOffset;
        }
    }

    public override void OnUpdateAction(float dt)
    {
        this.time += dt;
        // 说一句话
        if(!this.voice && this.time>=cVoiceTime)
        {
            GameAudioMgr.Inst.PlayVoiceBossBehit();
            this.voice = true;
        }
        // 摆动
        if(this.time>=cBackTime)
        {
            SetFinished();
            return;
        }
        // r runs from 0 to just under 1. For example, at time 0.075 r is 0.5, and the offset is
        // the curve's value there times ±0.4.
        float r = time / cBackTime;
        
        float offset = ActorAimCurveCtrl.Inst.behitMoveCurve.Evaluate(r) * this.backDistance;
        Vector3 pos = this.oriPos;
        pos.x = this.oriPos.x + offset;
        this.actionMgr.actor.actorCtrl.transform.localPosition = pos;
    }
}

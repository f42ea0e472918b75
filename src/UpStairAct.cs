/*
 * Climbs an actor one ladder rung at a time. DoUpStair reads ladderCount and the side from the
 * actor's current block, and sets the first rung's target one unit up and one unit sideways.
 * OnUpdate spends 0.16 seconds per rung, arcing the actor along a curve. At each rung end it snaps
 * to the target, plays a footstep and sets up the next rung, returning 1 after the last. syncPos
 * follows a straight diagonal rather than the displayed arc.
 */
using UnityEngine;

public class UpStairAct
{

    private const float cStairTime = 0.16f;

    int ladderCount;
    /// <summary>
    /// Not reset by DoUpStair; only the per-rung subtraction lowers it.
    /// </summary>
    float time = 0;
    float x_offset;
    float y_offset;

    Vector3 oriPos, tarPos;

    GunActorBase actor;

    public void DoUpStair(GunActorBase ac)
    {
        this.actor = ac;
        int idx = actor.blockIdx;
        StairBlockCtrl blockCtrl = StairCtrl.Inst.blocks[idx];
        this.ladderCount = blockCtrl.ladderCount;
        if (blockCtrl.lrFlag == 0)
        {
            this.x_offset = -1.0f;
        }
        else
        {
            this.x_offset = 1.0f;
        }
        this.y_offset = 1.0f;
        oriPos = actor.actorCtrl.transform.localPosition;
        tarPos = new Vector3(oriPos.x + this.x_offset, oriPos.y + this.y_offset, 0);
        this.actor.syncPos = this.oriPos;
    }

    int OnFinishOne()
    {
        if (this.actor == GunActorHero.Inst)
        {
            GameAudioMgr.Inst.PlayFootHero();
        }
            else
        {
            GameAudioMgr.Inst.PlayFootBoss();
        }
        this.ladderCount--;
        this.actor.actorCtrl.transform.localPosition = tarPos;
        // A ladderCount of 0 or less still takes one rung before returning 1.
        if (this.ladderCount <= 0)
        {
            return 1;
        }
        oriPos = tarPos;
        tarPos = new Vector3(oriPos.x + this.x_offset, oriPos.y + this.y_offset, 0);
        return 0;
    }

    void OnUpdatePos(float r)
    {
        // 0 - 2 的y变化
        float y = ActorAimCurveCtrl.Inst.upStairCurve.Evaluate(r) * 2.0f;
        // 0 - r的x 的变化
        
        float x = this.x_offset * r;
        this.actor.actorCtrl.transform.localPosition = new Vector3(oriPos.x + x, oriPos.y + y, 0);
        this.actor.syncPos = new Vector3(oriPos.x + x, oriPos.y + r * 1.0f, 0);
    }

    /// <summary>
    /// 返回1表示完成
    /// </summary>
    public int OnUpdate(float dt)
    {
        time += dt;
        if(this.time>=cStairTime)
        {
            // Subtracting keeps the overshoot for the next rung; for example, time 0.18 leaves
            // 0.02.
            this.time -= cStairTime;
            if (this.OnFinishOne() == 1)
            {
                return 1;
            }
            // A single call completes at most one rung, even when dt is large.
            return 0;
        }
        this.OnUpdatePos(time / cStairTime);
        return 0;
    }
}

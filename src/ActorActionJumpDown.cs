/*
 * Brings an actor down onto a target from off screen. StartJumpAction must run before any update:
 * it sets the target, a start point just past a screen edge and 8 units above the target, and a
 * constant x speed. Each update moves x linearly and lowers y along a curve over 0.8 seconds. On
 * timeout the actor snaps to the target, isJumpingDown is cleared and the landing sound plays.
 */
using UnityEngine;

public class ActorActionJumpDown : ActorActionBase
{
    private const float cActionTime = 0.8f;
    // 跳起来的高度
    private const float cActioHigh = 8;

    Vector3 tarPos;
    Vector3 startPos;
    float xSpeed;

    float time;

    bool finished;

    public ActorActionJumpDown(ActorActionMgr mgr) : base(mgr)
    {
    }

    public override bool IsFinished()
    {
        return  this.finished;
    }

    public void StartJumpAction(Vector3 tar)
    {
        this.actionMgr.actor.isJumpingDown = true;
        this.finished = false;
        this.time = 0;
        this.tarPos = tar;
        // 开始计算起始点和 x方向的 speed
        StairBlockCtrl blockCtrl = StairCtrl.Inst.blocks[this.actionMgr.actor.blockIdx];
        float startX;
        // 这是个向右边跳
        if(blockCtrl.lrFlag == 1)
        {
            // lrFlag 1 starts half a unit past the left edge; other values start past the right
            // edge.
            startX = -GunGameLayoutMgr.Inst.screenHelfWidth - 0.5f;
        }
        else
        {
            startX = GunGameLayoutMgr.Inst.screenHelfWidth + 0.5f;
        }
        float startY = tarPos.y + cActioHigh;
        this.startPos = new Vector3(startX, startY, 0);
        float xOff = this.tarPos.x - startX;

        // Example: a start x of -5.5 and a target x of 1.5 give xOff 7 and xSpeed 8.75 units per
        // second.
        this.xSpeed = xOff / cActionTime;
    }

    

    public override void OnStartAction()
    {
    }

    void SetFinished()
    {
        this.finished = true;
        this.actionMgr.actor.isJumpingDown = false;
        // The final snap covers any gap left where the curve stops short of 1 at the last frame.
        this.actionMgr.actor.actorCtrl.transform.localPosition = tarPos;
        GameAudioMgr.Inst.PlayLand();
    }

    public override void OnUpdateAction(float dt)
    {
        this.time += dt;
        if(this.time>=cActionTime)
        {
            SetFinished();
            return;
        }
        float x = this.startPos.x + this.xSpeed * this.time;
        float r = this.time / cActionTime;
        float offY = ActorAimCurveCtrl.Inst.jumpDownCurve.Evaluate(r);
        float y = this.startPos.y - offY * cActioHigh;
        this.actionMgr.actor.actorCtrl.transform.localPosition = new Vector3(x,y,0);
    }
}

/*
 * Walks an actor up to the next stair block in three stages. First it walks to the foot of the
 * ladder (mPos1). Then UpStairAct climbs ladderCount rungs while GunActorHero.Inst.isUpStair is
 * true. Finally it walks along the landing to mPos3, a random spot further on. Walking uses
 * MoveToPos at 16 units per second. SetFinished then advances blockIdx and turns the actor toward
 * the new block's side.
 */
using UnityEngine;

public class ActorActionMoveUp : ActorActionBase
{
    Vector3 mPos1, mPos2, mPos3;
    bool finished;
    /// <summary>
    /// Stage 0 walks to mPos1, stage 1 climbs, stage 2 walks to mPos3, and stage 3 or more is
    /// finished.
    /// </summary>
    int step;

    float speed = 16;
    UpStairAct upAct;

    public ActorActionMoveUp(ActorActionMgr mgr) : base(mgr)
    {
        this.upAct = new UpStairAct();
    }

    public override bool IsFinished()
    {
        return this.finished;
    }

    public void SetFinished()
    {
        // The guard keeps blockIdx from being advanced twice.
        if (this.finished) return;
        this.finished = true;
        this.actionMgr.actor.blockIdx += 1;
        // 转身
        int idx = this.actionMgr.actor.blockIdx;
        StairBlockCtrl blockCtrl = StairCtrl.Inst.blocks[idx];
        // lrFlag 0 turns the actor 180 degrees around y; other values reset its rotation.
        if(blockCtrl.lrFlag == 0)
        {
            this.actionMgr.actor.actorCtrl.gameObject.transform.localEulerAngles = new Vector3(0, 180, 0);
        }
        else
        {
            this.actionMgr.actor.actorCtrl.gameObject.transform.localEulerAngles = new Vector3(0, 0, 0);
        }
    }

    
    /// <summary>
    /// 开始对齐到位置 
    /// </summary>
    /// 返回0表示正在移动，返回1表示已经到了
    int MoveToPos(Vector3 tarPos,ref float time)
    {
        Vector3 currPos = this.actionMgr.actor.actorCtrl.transform.localPosition;
        float dis = Vector3.Distance(tarPos, currPos); 
        // disDt is the distance this frame's time can cover at the fixed speed.
        float disDt = time * speed;
        int retFinish = 0;
        Vector3 retPos;
        if(disDt > dis)
        {
            // On arrival, the unused time goes back through the ref. Example: dis 0.5 and time
            // 0.05 give disDt 0.8 and a leftover of (0.8 - 0.5) / 16 = 0.01875 seconds.
            time = (disDt - dis) / speed;
            retFinish = 1;
            retPos = tarPos;
        }
        else
        {
            time = 0;
            // 计算方向
            Vector3 dir = (tarPos - currPos).normalized;
            // Here disDt is at most dis, so the actor never passes the target.
            retPos = currPos + dir * disDt;
        }
        this.actionMgr.actor.actorCtrl.transform.localPosition = retPos;
        return retFinish;
    }

    public override void OnUpdateAction(float dt)
    {
        if (this.finished) return;
        if(this.step == 1)
        {
            // 上楼梯那一步 
            if (this.upAct.OnUpdate(dt) == 1)
            {
                GunActorHero.Inst.isUpStair = false;
                this.step += 1;
            }
            return;
        }
        Vector3 tarPos;
       
        // Stage 2 targets mPos3. mPos2, the ladder top, is reached by the climb rather than by
        // MoveToPos.
        if (this.step == 0)
        {
            tarPos = this.mPos1;
        }
        else
        {
            tarPos = this.mPos3;
        }
        float passTime = dt;
        // The leftover written into passTime is not reused, so a frame that arrives spends no time
        // on the next stage.
        int ret = this.MoveToPos(tarPos, ref passTime);
        if(ret == 1)
        {
            this.step += 1;
            if(this.step == 1)
            {
                // The climb starts from the actor's current spot, which MoveToPos has just set to
                // mPos1.
                this.upAct.DoUpStair(this.actionMgr.actor);
                GunActorHero.Inst.isUpStair = true;
            }
        }
        // Reached when arrival at mPos3 moves step from 2 to 3.
        if(this.step>=3)
        {
            this.SetFinished();
        }
    }

    public override void OnStartAction()
    {
        int idx = this.actionMgr.actor.blockIdx;
        StairBlockCtrl blockCtrl = StairCtrl.Inst.blocks[idx];
        // 下台阶开始位置
        float x;
        if (blockCtrl.lrFlag == 0)
        {
            // Positions are in block units. Example: lrFlag 0, beginOffset 2, y_low 3 and
            // ladderCount 4 give p1 (-1.5, 3) and p2 (-5.5, 7).
            x = 0.5f - blockCtrl.beginOffset * 1.0f;
        }
        else
        {

            x = -0.5f + blockCtrl.beginOffset * 1.0f;
        }
        float y = blockCtrl.y_low;
        Vector3 p1 = new Vector3(x,y,0);
        // 第一步台阶的梯子结束
        y = blockCtrl.y_low  + 1.0f * blockCtrl.ladderCount; 
        if(blockCtrl.lrFlag == 0)
        {
            x = p1.x - 1.0f * blockCtrl.ladderCount;
        }
        else
        {
            x = p1.x + 1.0f * blockCtrl.ladderCount;
        }
        Vector3 p2 = new Vector3(x,y,0);
        // 计算最后的位置
        int finalOffset = GetOffset(blockCtrl);
        if(blockCtrl.lrFlag == 0)
        {
            x = p2.x - 1.0f * finalOffset;
        }
        else
        {
            x = p2.x + 1.0f * finalOffset;
        }
        Vector3 p3 = new Vector3(x, y, 0);
        this.mPos1 = p1;
        this.mPos2 = p2;
        this.mPos3 = p3;
        this.finished = false;
        step = 0;
    }

    int GetOffset(StairBlockCtrl blockCtrl)
    {
        int leftX = blockCtrl.beginOffset + blockCtrl.ladderCount;
        // Example: beginOffset 2 and ladderCount 4 leave rightX 3. The integer Random.Range(2, 3)
        // excludes its maximum, so it returns 2. A rightX of 2 or less, including zero or a
        // negative value, is returned as it is.
        int rightX = 9 - leftX;
        if (rightX <= 2) return rightX;
        return Random.Range(2, rightX);
    }

}

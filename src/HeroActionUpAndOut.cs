/*
 * Moves the hero up the current block's ladder and then off screen. It walks at 10 units per
 * second to the ladder foot, then climbs ladderCount rungs with UpStairAct while
 * GunActorHero.Inst.isUpStair is true. It then walks at the ladder-top height to a point 1.5 units
 * past the screen edge, in the direction the ladder climbs. On finishing it advances blockIdx and
 * turns the actor toward the next block's side.
 */
using UnityEngine;

// 这个是hero上楼梯然后走出屏幕的
public class HeroActionUpAndOut : ActorActionBase
{
    Vector3 mPos1, mPos2, mPos3;
    bool finished;
    /// <summary>
    /// Step 0 walks to the ladder foot, step 1 climbs, step 2 walks out, and step 3 is done.
    /// </summary>
    int step;

    float speed = 10;

    UpStairAct upAct;

    public HeroActionUpAndOut(ActorActionMgr mgr) : base(mgr)
    {
        this.upAct = new UpStairAct();
    }

    public override bool IsFinished()
    {
        return this.finished;
    }

    public void SetFinished()
    {
        // The guard stops a repeated call from advancing blockIdx twice.
        if (this.finished) return;
        this.finished = true;
        this.actionMgr.actor.blockIdx += 1;
        // 转身
        int idx = this.actionMgr.actor.blockIdx;
        // Facing comes from the block after the increment, so blocks must have an entry at the new
        // blockIdx.
        StairBlockCtrl blockCtrl = StairCtrl.Inst.blocks[idx];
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
        float disDt = time * speed;
        int retFinish = 0;
        Vector3 retPos;
        if(disDt > dis)
        {
            // Example: dis 0.2 and time 0.03 give disDt 0.3 and a leftover of 0.01 seconds.
            time = (disDt - dis) / speed;
            retFinish = 1;
            retPos = tarPos;
        }
        else
        {
            time = 0;
            // 计算方向
            Vector3 dir = (tarPos - currPos).normalized;
            retPos = currPos + dir * disDt;
        }
        this.actionMgr.actor.actorCtrl.transform.localPosition = retPos;
        return retFinish;
    }

    public override void OnUpdateAction(float dt)
    {
        if (this.finished) return;
        // While climbing, MoveToPos is skipped so the two do not both set the position.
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
       
        if (this.step == 0)
        {
            tarPos = this.mPos1;
        }
        else if (this.step == 1)
        {
            tarPos = this.mPos2;
        }
        else
        {
            tarPos = this.mPos3;
        }
        float passTime = dt;
        int ret = this.MoveToPos(tarPos, ref passTime);
        if(ret == 1)
        {
            this.step += 1;
            if(this.step == 1)
            {
                // The climb starts where MoveToPos just placed the actor, which is mPos1.
                this.upAct.DoUpStair(this.actionMgr.actor);
                GunActorHero.Inst.isUpStair = true;
            }
        }
        // Reached after arriving at mPos3, when step becomes 3.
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
            // Example: lrFlag 0, beginOffset 1, y_low 2 and ladderCount 3 give p1 (-0.5, 2), p2
            // (-3.5, 5) and p3 at x = -screenHelfWidth - 1.5, y 5.
            x = 0.5f -  blockCtrl.beginOffset * 1.0f;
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
        if(blockCtrl.lrFlag == 0)
        {
            x = -GunGameLayoutMgr.Inst.screenHelfWidth - 1.5f;
        }
        else
        {
            x = GunGameLayoutMgr.Inst.screenHelfWidth + 1.5f;
        }
        Vector3 p3 = new Vector3(x, y, 0);
        this.mPos1 = p1;
        this.mPos2 = p2;
        this.mPos3 = p3;
        this.finished = false;
        step = 0;
    }

}

/*
 * Decides, for each movement step of one bullet, whether it struck its target's head, its body or
 * the steps of the block below the target. SetTarget snapshots the target's head and body as
 * vertical hit segments and prepares the step list. CheckHit then tests the segment from the
 * bullet's old position to its new one against each of these and dispatches the hit. A hit either
 * credits the hero or, when the hero is the target, kills the hero.
 */
using UnityEngine;




public class BulletChecker
{
    float x_head;
    float y_head_low;
    float y_head_high;
    float width_head;

    float width_body;
    float x_body;
    float y_body_low;
    float y_body_high;

    GunActorBase tarActor;

    /// <summary>
    /// True only when a non-hero target stands above block 0; it gates CheckBlock.
    /// </summary>
    bool needCheckBlock;

    BlockCheckNode blockChecker = new BlockCheckNode();
    

    public BulletChecker()
    {

    }

    /// <summary>
    /// Each step is the segment at x from y to y+1, so a bullet crossing a step below its top is
    /// stopped.
    /// </summary>
    private bool CheckBlock(Vector3 oldPos, Vector3 newPos)
    {
        if (!needCheckBlock)
        {
            return false;
        }

        for (int i = 0; i < blockChecker.count; i++)
        {
            BlockCheckNode.Item it = blockChecker.items[i];

            if (IsCross(oldPos, newPos, it.x, it.y, it.y+1))
            {
                return true;
            }
        }       

        return false;
    }

    /// <summary>
    /// Uses the block one index below the target's, so a shot at an enemy can be stopped by the
    /// steps of that lower block.
    /// </summary>
    private void BuildTargetBlock()
    {
        needCheckBlock = false;

        // dogface only
        if (tarActor == GunActorHero.Inst)
        {
            return;
        }

        int actBlockIdx = tarActor.blockIdx;

        int checkIdx = actBlockIdx - 1;

        if (checkIdx < 0)
        {
            return;
        }

        blockChecker.BuildData(checkIdx);
        needCheckBlock = true;
    }

    /// <summary>
    /// Must run before CheckHit for each shot. The geometry is captured here, so movement of the
    /// target after this call is not reflected. The hit column is half a sprite width toward
    /// negative x when lrFlag is 0 and toward positive x otherwise. Example: x 3 and body width 1
    /// with lrFlag 0 give x_body 2.5.
    /// </summary>
    public void SetTarget(GunActorBase actor)
    {
        tarActor = actor;
        BuildTargetBlock();

        Vector2 sizeA = actor.actorCtrl.bodyRender.size;
        Vector2 sizeH = actor.actorCtrl.headRender.size;

        Vector3 tpos = actor.actorCtrl.transform.localPosition;

        StairBlockCtrl block = StairCtrl.Inst.blocks[actor.blockIdx];

        float x0 = tpos.x;

        if (block.lrFlag == 0)
        {
            x_body = tpos.x - sizeA.x / 2;
            x_head = tpos.x - sizeH.x / 2;
        }
        else
        {
            x_body = tpos.x + sizeA.x / 2;
            x_head = tpos.x + sizeH.x / 2;
        }

        width_head = sizeH.x;
        width_body = sizeA.x;

        y_body_low = tpos.y;
        y_body_high = tpos.y + sizeA.y;

        // The head segment starts where the body ends, so it stacks directly on top of the body.
        y_head_low = y_body_high;
        y_head_high = y_head_low + sizeH.y;
    }

    /// <summary>
    /// Intersects the move segment with the vertical line x = cx and tests the height of the
    /// crossing. If both ends lie strictly on one side, there is no crossing; an end exactly on cx
    /// still counts. Example: a move from (0,0) to (2,2) with cx 1 gives cy 1.
    /// </summary>
    private bool IsCross(Vector3 oldPos, Vector3 newPos, float cx, float cy_low, float cy_high)
    {
        if (oldPos.x > cx && newPos.x > cx ||
            (oldPos.x < cx && newPos.x < cx))
            return false;

        float y2 = newPos.y;
        float x2 = newPos.x;
        float y1 = oldPos.y;
        float x1 = oldPos.x;
        float cy = 0;

        // A purely vertical move is rejected, which also avoids dividing by zero.
        if (x2 == x1)
            return false;
        cy = (y2 - y1) * (cx - x1) / (x2 - x1) + y1;
        if (cy >= cy_low && cy <= cy_high)
            return true;
    
        return false;
    }

    void OnHitHero()
    { 
        GunActorHero.Inst.actionMgr.DoDead();
    }

    void OnHitBody()
    {     
        if (tarActor != GunActorHero.Inst)
        {    
            GunActorHero.Inst.attackMgr.OnAttackEnemyBody();
        }
        else 
        {
            OnHitHero();
        }
    }

    void OnHitHead()
    {
        if (tarActor != GunActorHero.Inst)
        {    
            GunActorHero.Inst.attackMgr.OnAttackEnemyHead();
        }
        else
        {
            OnHitHero();
        }
    }

    /// <summary>
    /// Order matters here: the head is tested first, so a shot that passes through both head and
    /// body counts as a head shot. Returning true ends the bullet.
    /// </summary>
    public bool CheckHit(Vector3 oldPos, Vector3 newPos)
    {

        if (tarActor.isDead){
            return false;
        }
        if (IsCross(oldPos, newPos, x_head, y_head_low, y_head_high))
        {          
            OnHitHead();
            return true;
        }

        // When the head is wider than the body, the head's column over the body's height also
        // counts as a head shot.
        if (width_head > width_body && IsCross(oldPos, newPos, x_head, y_body_low, y_body_high))
        {           
            OnHitHead();
            return true;
        }

        if (IsCross(oldPos, newPos, x_body, y_body_low, y_body_high))
        {            
            OnHitBody();
            return true;
        }

        // A step hit stops the bullet without any hit reward.
        if (CheckBlock(oldPos, newPos))
        {
            return true;
        }


        return false;
    }
}

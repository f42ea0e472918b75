/*
 * Runs the hero's actions one at a time and decides what follows each. Climbing up, or landing
 * from a revive jump, leads to a shot. After a shot, a hit moves the hero up, a hit that killed
 * the boss makes it leave, and a miss lets the focused enemy shoot back. Death ends in a lost game
 * and leaving ends in a won game.
 */
using UnityEngine;

public class HeroActionMgr : ActorActionMgr
{
    public GunActorHero hero;
    public ActorActionMoveUp moveUp;
    public HeroActionShoot shootAction;
    private ActorActionDead deadAction;
    private HeroActionUpAndOut upAndOutAction;
    private ActorActionJumpDown jumpDown;

    private ActorActionBase currentAction;

    public HeroActionMgr()
    {
    }

    private void InitAction()
    {
        moveUp = new ActorActionMoveUp(this);
        shootAction = new HeroActionShoot(this);
        deadAction = new ActorActionDead(this);
        upAndOutAction = new HeroActionUpAndOut(this);
        jumpDown = new ActorActionJumpDown(this);
    }

    public void DoJumpDown()
    {
        if (currentAction != null)
        {
            currentAction.StopAction();
            currentAction = null;
        }

        currentAction = jumpDown;
        jumpDown.StartJumpAction(hero.deadLocalPos);
    }

    public void DoUpAndOut()
    {
        if (currentAction != null)
        {
            currentAction.StopAction();
            currentAction = null;
        }

        currentAction = upAndOutAction;
        currentAction.OnStartAction();
    }

    public void DoMoveUp()
    {
        if (currentAction != null)
        {
            currentAction.StopAction();
            currentAction = null;
        }

        currentAction = moveUp;
        currentAction.OnStartAction();
    }

    public void DoDead()
    {
        if (currentAction != null)
        {
            currentAction.StopAction();
            currentAction = null;
        }

        // The position is saved before the death action runs, so a later revive can jump back to
        // the same spot.
        hero.deadLocalPos = hero.actorCtrl.transform.localPosition;
        currentAction = deadAction;
        currentAction.OnStartAction();
    }

    public void DoShoot()
    {
        if (currentAction != null)
        {
            currentAction.StopAction();
            currentAction = null;
        }

        currentAction = shootAction;
        currentAction.OnStartAction();
    }

    // impl
    public void OnInit(GunActorHero ac)
    {
        hero = ac;
        actor = ac;
        InitAction();
        currentAction = null;
    }

    public void OnRelease()
    {
    }

    public void OnReset()
    {
    }

    private void OnAfterShoot()
    {
        // The result of the shot as kept by the hero's attack manager.
        if (hero.attackMgr.hitTarget)
        {
            if (hero.isShootBoss)
            {
                if (hero.focusEmemy.isDead)
                {
                    GunActorHero.Inst.actionMgr.DoUpAndOut();
                    return;
                }
                hero.actionMgr.DoMoveUp();
                return;
            }
            hero.actionMgr.DoMoveUp();
            return;
        }
        // On a miss focusEmemy must be set, since the return shot is started on it.
        hero.focusEmemy.actionMgr.DoShoot();
    }

    private void OnAfterDead()
    {
        GunGameEndMgr.Inst.OnGameLost();
    }

    private void OnAfterOut()
    {
        GunGameEndMgr.Inst.OnGameWin();
    }

    private void OnActionFinished()
    {
        ActorActionBase tempAction = currentAction;
        // Cleared first so the next Do call does not call StopAction on the action that just
        // ended.
        currentAction = null;
        if (tempAction == moveUp)
        {
            DoShoot();
            return;
        }
        if (tempAction == shootAction)
        {
            OnAfterShoot();
            return;
        }
        if (tempAction == deadAction)
        {
            OnAfterDead();
            return;
        }
        if (tempAction == upAndOutAction)
        {
            OnAfterOut();
            return;
        }
        if (tempAction == jumpDown)
        {
            DoShoot();
        }
    }

    public override void OnUpdate(float dt)
    {
        if (currentAction != null)
        {
            // A finished action is dispatched in the same frame, and the action it starts first
            // updates on the next frame.
            currentAction.OnUpdateAction(dt);
            if (currentAction.IsFinished())
            {
                OnActionFinished();
            }
        }
    }
}

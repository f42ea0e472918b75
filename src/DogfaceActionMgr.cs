/*
 * Runs one action at a time for an enemy actor and chains to the next step when one ends. It
 * starts appear, jump, shoot, hit, move-up and death actions on request. Most Do methods stop
 * whatever is running before starting theirs, but the hit reaction starts only when nothing is
 * running. When the enemy's shot finishes, the turn passes to the hero by starting the hero's
 * shoot.
 */
using UnityEngine;

public class DogfaceActionMgr : ActorActionMgr
{
    public GunActorDogface dogface;
    /// <summary>
    /// Null means idle, and OnUpdate does nothing until a Do method sets it.
    /// </summary>
    private ActorActionBase currentAction;

    // action
    private DogfaceActionAppear appearAction;
    private ActorActionDead deadAction;
    private DogfaceActionShoot shootAction;
    private BossActorMoveUp moveUp;
    private ActorActionBehit behitAction;
    private ActorActionJumpDown jumpDown;

    public DogfaceActionMgr()
    {
    }

    private void InitAction()
    {
        appearAction = new DogfaceActionAppear(this);
        deadAction = new ActorActionDead(this);
        shootAction = new DogfaceActionShoot(this);
        moveUp = new BossActorMoveUp(this);
        behitAction = new ActorActionBehit(this);
        jumpDown = new ActorActionJumpDown(this);
    }

    /// <summary>
    /// Ignored while any action is running, including an earlier hit, so a hit never cuts into
    /// shooting or dying.
    /// </summary>
    public void DoActionBehit()
    {
        if (currentAction == behitAction)
        {
            return;
        }
        if (currentAction != null)
        {
            return;
        }

        currentAction = behitAction;
        currentAction.OnStartAction();
    }

    public void DoActionMoveUp()
    {
        if (currentAction != null)
        {
            currentAction.StopAction();
            currentAction = null;
        }

        currentAction = moveUp;
        currentAction.OnStartAction();
    }

    public void DoBossAppearJump()
    {
        if (currentAction != null)
        {
            currentAction.StopAction();
            currentAction = null;
        }

        currentAction = jumpDown;
        // Started through StartJumpAction with the landing point instead of OnStartAction, so
        // posAppear must already be filled by SetPosition.
        jumpDown.StartJumpAction(dogface.posAppear);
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

    public void DoAppear()
    {
        if (currentAction != null)
        {
            currentAction.StopAction();
            currentAction = null;
        }

        currentAction = appearAction;
        currentAction.OnStartAction();
    }

    public void DoDeadAction()
    {
        if (currentAction != null)
        {
            currentAction.StopAction();
            currentAction = null;
        }

        currentAction = deadAction;
        currentAction.OnStartAction();
    }

    // impl
    public void OnInit(GunActorDogface ac)
    {
        dogface = ac;
        actor = ac;
        // The action constructors read mgr.actor, so actor is set before InitAction.
        InitAction();
        currentAction = null;
    }

    public void OnRelease()
    {

    }

    public void OnReset()
    {

    }

    private void OnAfterBossAppear()
    {

    }

    private void OnAfterShoot()
    {
        // No return fire is handed over once the hero is dead.
        if (GunActorHero.Inst.isDead)
        {
            return;
        }
        GunActorHero.Inst.actionMgr.DoShoot();
    }

    private void OnActionFinished()
    {
        ActorActionBase tempAction = currentAction;
        // Cleared before dispatch so a Do method called from here does not call StopAction on the
        // action that just ended.
        currentAction = null;
        if (tempAction == appearAction || tempAction == jumpDown)
        {
            if (dogface.isBoss)
            {
                OnAfterBossAppear();
            }
            return;
        }
        if (tempAction == deadAction)
        {
            // Death ends by handing the actor back to the spawner.
            dogface.OnActorExitGame();
            return;
        }
        if (tempAction == shootAction)
        {
            OnAfterShoot();
            return;
        }
        if (tempAction == behitAction)
        {
            // After the hit reaction the enemy moves up.
            DoActionMoveUp();
        }
    }

    public override void OnUpdate(float dt)
    {
        if (currentAction != null)
        {
            currentAction.OnUpdateAction(dt);
            if (currentAction.IsFinished())
            {
                OnActionFinished();
            }
        }
    }
}

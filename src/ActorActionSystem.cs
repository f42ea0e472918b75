/*
 * ActorActionBase defines the hooks for a timed actor action run by a manager: start, per-frame
 * update, stop and a finished check. By default an action reports finished at once. ActorActionMgr
 * holds the actor that actions read and move.
 */
using UnityEngine;

public class ActorActionBase
{
    protected ActorActionMgr actionMgr;

    protected ActorActionBase(ActorActionMgr mgr)
    {
        this.actionMgr = mgr;
    }

    public virtual void OnStartAction()
    {
    }

    public virtual void StopAction()
    {
    }

    public virtual bool IsFinished()
    {
        return true;
    }

    public virtual void OnUpdateAction(float dt)
    {
    }
}

public class ActorActionMgr
{
    public GunActorBase actor;
    public virtual void OnUpdate(float dt)
    {
    }
}

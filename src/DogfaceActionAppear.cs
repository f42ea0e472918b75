/*
 * Slides a grunt or boss in a straight line from its off-screen spawn point to its stand spot,
 * then reports finished so the dogface action manager can react. The direction is fixed once at
 * start. Each update then advances a fixed distance per second and snaps exactly onto the target
 * on the last step.
 */
using UnityEngine;

public class DogfaceActionAppear : ActorActionBase
{
    private bool finished = false;
    private Vector3 dir;
    private GunActorDogface dogface;
    /// <summary>
    /// Units moved per second: with dt 0.02 one step is 0.2 units.
    /// </summary>
    private float speed = 10;

    public DogfaceActionAppear(ActorActionMgr mgr)
        : base(mgr)
    {
        dogface = (GunActorDogface)mgr.actor;
    }

    public override bool IsFinished()
    {
        return finished;
    }

    public override void OnStartAction()
    {
        finished = false;
        dir = (dogface.posAppear - dogface.posSpawn).normalized;
    }

    private void SetFinished()
    {
        dogface.actorCtrl.gameObject.transform.localPosition = dogface.posAppear;
        finished = true;
    }

    private void OnUpdateDogface(float dt)
    {
        Vector3 oldPos = dogface.actorCtrl.gameObject.transform.localPosition;
        float detalMove = dt * speed;
        float distance = Vector3.Distance(dogface.posAppear, oldPos);
        // When the step would reach or pass the target, the actor snaps onto posAppear instead of
        // overshooting it.
        if (detalMove >= distance)
        {
            SetFinished();
            return;
        }
        dogface.actorCtrl.gameObject.transform.localPosition = oldPos + detalMove * dir;
    }

    private void OnUpdateBoss(float dt)
    {
        OnUpdateDogface(dt);
    }

    public override void OnUpdateAction(float dt)
    {
        if (finished == true)
        {
            return;
        }
        if (dogface.isBoss)
        {
            OnUpdateBoss(dt);
        }
        else
        {
            OnUpdateDogface(dt);
        }
    }
}

/*
 * Holds an actor's sprite renderers and its gun and body controllers. OnInitSetting passes
 * initialisation to the gun controller first, then to the body controller.
 */
using UnityEngine;

public class GunActorCtrl : MonoBehaviour
{
    public SpriteRenderer gunRender;
    public SpriteRenderer headRender;
    public SpriteRenderer bodyRender;
    public ActorGunCtrl actorGunCtrl;
    public ActorBodyCtrl actorBodyCtrl;

    public void OnInitSetting()
    {
        this.actorGunCtrl.OnInitSetting();
        this.actorBodyCtrl.OnInitSetting();
    }
}

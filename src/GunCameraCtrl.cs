/*
 * Keeps the camera at a fixed height above the hero, following on y only. InitSetting records the
 * offset and must run before LateUpdate uses heroActorCtrl.
 */
using UnityEngine;

public class GunCameraCtrl:MonoBehaviour
{
    float offsetY;
    GunActorCtrl heroActorCtrl;    

    public void InitSetting()
    {        
        heroActorCtrl = GunActorHero.Inst.GetActorCtrl();        

        Vector3 actPos = heroActorCtrl.transform.position;
        offsetY = transform.position.y - actPos.y;
    }

    void LateUpdate()
    {
        // Following stops while the hero is dead or jumping down, which leaves the camera where it
        // was.
        if (GunActorHero.Inst.isDead)
            return;

        if (GunActorHero.Inst.isJumpingDown)
            return;

        Vector3 actPos = heroActorCtrl.transform.position;
        // While the hero climbs, the camera follows syncPos instead of the sprite's transform.
        if (GunActorHero.Inst.isUpStair)
        {
            actPos = GunActorHero.Inst.syncPos;
        }

        float toY = actPos.y + offsetY;
        Vector3 pos = transform.position;
        pos.y = toY;
        transform.position = pos;
    }
}

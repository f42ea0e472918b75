/*
 * Prepares a gun for a given id: OnInitSetting activates it with the shoot effect hidden, and
 * GunInit places the shoot point and sizes the aim line from anchor data, leaving the line
 * inactive.
 */
using UnityEngine;

public class ActorGunCtrl : MonoBehaviour
{
    public GameObject shootPoint;
    public SpriteRenderer aimLineRender;
    public GunShootEffectCtrl shootEffectCtrl;

    public ActorGunCtrl()
    {
    }

    public void OnInitSetting()
    {
        this.gameObject.SetActive(true);
        this.shootEffectCtrl.Hide();
    }

    public void HideGun()
    {
        this.gameObject.SetActive(false);
    }

    private void GunBulletInit(int gunId)
    {
    }

    public void GunInit(int gunId)
    {
        Vector3 gunShootPos = GunDataMgr.Inst.gunAnchorMgr.GetGunShootPos(gunId);
        float gunAimLength = GunDataMgr.Inst.gunAnchorMgr.GetGunAimLength(gunId);
        this.shootPoint.transform.localPosition = gunShootPos;
        this.aimLineRender.size = new Vector2(gunAimLength, 0.08f);
        Vector3 aimLinePos = Vector3.zero;
        // Shifts the line by half its length along x; a length of 4 gives an offset of 2.
        aimLinePos.x = gunAimLength / 2f;
        this.aimLineRender.transform.localPosition = aimLinePos;
        this.aimLineRender.gameObject.SetActive(false);
        this.GunBulletInit(gunId);
    }
}

/*
 * Turns one trigger pull into bullets. A shotgun fires its whole spread at once through
 * BulletShotGun. Other hero guns fire one bullet now and queue the remaining gunBulletCount minus
 * one, which OnUpdate releases one every 0.1 seconds, each turned by an angle that depends on its
 * index. Enemies fire a single bullet at the hero. The shot origin, direction, gun id and shooter
 * are kept between calls so the queued bullets can use them.
 */
using UnityEngine;

public class BulletShootMgr
{
    BulletShotGun shotGun = new BulletShotGun();


    Vector3 shootPos;
    Vector3 shootDir;
    int remainBullet;
    float time;
    int shootIdx;
    int shotGunId;
    GunActorBase shootActor;

    const float cShootInterval = 0.10f;


    /// <summary>
    /// Gives the angle in degrees for the burst bullet at idx. Gun 3 spreads 0, 3, 7, then 12 for
    /// every later bullet; other guns use 0, 3, -3, 4, then 0.
    /// </summary>
    float _GetOffset(int idx)
    {
        if (shotGunId == 3)
        {
            if (idx == 0)
                return 0;
            if (idx == 1)
                return 3;
            if (idx == 2)
                return 7;
            return 12;
        }

        if (idx == 0)
            return 0;
        if (idx == 1)
            return 3;
        if (idx == 2)
            return -3;

        if (idx == 3)
            return 4;

        return 0;
    }

    /// <summary>
    /// Flips the sign according to the shooter's block side. Example: gun 5, idx 2 and lrFlag 0
    /// give -3 times -1, so 3 degrees.
    /// </summary>
    float GetOffsetAngle(int idx)
    {
        // +: right  -: left

        StairBlockCtrl block = StairCtrl.Inst.blocks[shootActor.blockIdx];

        int lrFlag = 0;// left
        if (block.lrFlag == 0)
        {
            lrFlag = -1;
        }
        else
        {
            lrFlag = 1;
        }
        
        float angle = _GetOffset(idx);
        angle *= lrFlag;
        return angle;
    }


    public void OnInit()
    {

    }

    public void OnRelease()
    {

    }

    public void OnReset()
    {
        remainBullet = 0;
        time = 0;
        shootIdx = 0;
    }


    /// <summary>
    /// Tells when a shot is over: no bullet is still flying and no burst bullet is queued.
    /// </summary>
    public bool IsShootFinish()
    {
        int c = BulletMgr.Inst.activeBullets.Count;
        if (c != 0)
            return false;

        if (remainBullet > 0)
            return false;
        
        return true;
    }

    void HeroShootShotGun()    
    {
        shotGun.DoShoot(GunActorHero.Inst.actorGunId, GunActorHero.Inst.gunBulletCount, shootPos, shootDir);
        remainBullet = 0;
    }
    public void HeroShoot()
    {
        shootPos = GunActorHero.Inst.actorCtrl.actorGunCtrl.shootPoint.transform.position;

        Vector3 aimPos = GunActorHero.Inst.actorCtrl.actorGunCtrl.aimLineRender.transform.position;

        shootDir = (aimPos - shootPos).normalized;
        shootActor = GunActorHero.Inst;
        shotGunId = GunActorHero.Inst.actorGunId;

        GameAudioMgr.Inst.PlayGunShot(shotGunId);

        if (GunDataMgr.Inst.IsShotGun(GunActorHero.Inst.actorGunId))
        {
            HeroShootShotGun();
            return;
        }
        
        // single bullet
        GunBulletCtrl bulletCtrl = BulletMgr.Inst.GetBullet();
        bulletCtrl.SetBulletParam(shootPos, shootDir, GunActorHero.Inst.focusEmemy);

        time = 0;
        shootIdx = 0;
        // The first bullet is already out, so a gunBulletCount of 3 leaves 2 queued.
        remainBullet = GunActorHero.Inst.gunBulletCount - 1;
    }

    private void ShootNextBullet()
    {
        // Incremented before use, so the queued bullets take offsets from idx 1 onward.
        shootIdx++;
        Vector3 d = Quaternion.Euler(0, 0, GetOffsetAngle(shootIdx)) * shootDir;

        GunBulletCtrl bulletCtrl = BulletMgr.Inst.GetBullet();
        bulletCtrl.SetBulletParam(shootPos, d, GunActorHero.Inst.focusEmemy);

        GameAudioMgr.Inst.PlayGunShot(shotGunId);
        remainBullet--;
    }

    public void EnemyShoot(GunActorDogface ea, Vector3 tarPos)
    {
        shootActor = ea;
        shootPos = ea.actorCtrl.actorGunCtrl.shootPoint.transform.position;
        shootDir = (tarPos - shootPos).normalized;
        shotGunId = ea.actorGunId;
        GameAudioMgr.Inst.PlayGunShot(shotGunId);

        // bullet active
        GunBulletCtrl bulletCtrl = BulletMgr.Inst.GetBullet();
        bulletCtrl.SetBulletParam(shootPos, shootDir, GunActorHero.Inst);

        // Setting this to 0 also drops any hero burst bullets still queued.
        remainBullet = 0;
    }



    public void OnUpdate(float dt)
    {
        if (remainBullet == 0)
            return;

        time += dt;

        // Fires at most one bullet per frame. Subtracting the interval instead of zeroing the
        // timer keeps the cadence. Example: with dt 0.016 the bullet fires on the seventh frame at
        // 0.112, and 0.012 carries over.
        if (time > cShootInterval)
        {
            ShootNextBullet();
            time -= cShootInterval;
        }
    }
}

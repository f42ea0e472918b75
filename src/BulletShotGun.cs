/*
 * Fans a shotgun blast into several bullets by rotating the aim direction about the z axis, all
 * aimed at the hero's focused enemy. Counts 2, 4 and 6 use a spread with no center pellet, while 3
 * and 5 put one pellet straight ahead. Any other count logs an error and fires nothing.
 */
using UnityEngine;

public class BulletShotGun 
{
    public BulletShotGun()
    { }

    public void DoShoot(int gunId, int count, Vector3 pos, Vector3 dir)
    {
        if (count == 2 || count == 4 || count == 6)
        {
            DoShootEven(count, pos, dir);
        }
        else if (count == 5 || count == 3 )
        {
            DoShootNormal(count, pos, dir);
        }
        else
        {
            Debug.LogError("ShotGun Bullet too more!!! " + count);
        }
    }

    /// <summary>
    /// Pellets come in mirrored pairs of ±1.4, ±4.8 and ±7 degrees, so a count of 4 gives 1.4,
    /// -1.4, 4.8 and -4.8.
    /// </summary>
    private void DoShootEven(int count, Vector3 pos, Vector3 dir)
    {
        for(int i=0; i<count; i++)
        {
            GunBulletCtrl bulletCtrl = BulletMgr.Inst.GetBullet();

            Vector3 d1 = dir;
            
            if (i == 0)
            {
                d1 = Quaternion.Euler(0, 0, 1.4f) * dir;
            }else if (i==1)
            {
                d1 = Quaternion.Euler(0, 0, -1.4f) * dir;
            }
            else if (i == 2)
            {
                d1 = Quaternion.Euler(0, 0, 4.8f) * dir;
            }
            else if (i == 3)
            {
                d1 = Quaternion.Euler(0, 0, -4.8f) * dir;
            }
            else if (i == 4)
            {
                d1 = Quaternion.Euler(0, 0, 7) * dir;
            }
            else if (i == 5)
            {
                d1 = Quaternion.Euler(0, 0, -7) * dir;
            }

            bulletCtrl.SetBulletParam(pos, d1, GunActorHero.Inst.focusEmemy);
        }
    }

    /// <summary>
    /// Pellet 0 keeps the aim direction and the rest turn by ±4 and ±6 degrees, so a count of 3
    /// gives 0, 4 and -4.
    /// </summary>
    private void DoShootNormal(int count, Vector3 pos, Vector3 dir)
    {
        for (int i = 0; i < count; i++)
        {
            GunBulletCtrl bulletCtrl = BulletMgr.Inst.GetBullet();

            Vector3 d1 = dir;

            if (i == 0)
            {                          
            }
            else if (i == 1)
            {
                d1 = Quaternion.Euler(0, 0, 4) * dir;
            }
            else if (i == 2)
            {
                d1 = Quaternion.Euler(0, 0, -4) * dir;
            }
            else if (i == 3)
            {
                d1 = Quaternion.Euler(0, 0, 6) * dir;
            }
            else if (i == 4)
            {
                d1 = Quaternion.Euler(0, 0, -6) * dir;
            }
           
            bulletCtrl.SetBulletParam(pos, d1, GunActorHero.Inst.focusEmemy);
        }
    }
}

/*
 * Moves one pooled bullet in a straight line at 30 units per second and ends it on a hit or after
 * 24 units of flight. SetBulletParam resets the bullet for reuse, and the pool reads IsFinished
 * after each OnBulletUpdate.
 */
using UnityEngine;


public class GunBulletCtrl : MonoBehaviour
{
    const float cBulletSpeed = 30;


    public SpriteRenderer bulletRender;

    bool isHeroBullet;
    Vector3 flyDir;
    Vector3 startPos;
    float flyDistance;
    bool isFinished;

    public BulletChecker checker = new BulletChecker();


    private void VarInit()
    {
        flyDistance = 0;
        isFinished = false;
    }

    void Start()
    {
        bulletRender.sprite = GunSpriteAtlasCtrl.Inst.gunmenAtlas.GetSprite("circle_small");
    }

    public void SetBulletParam(Vector3 pos, Vector3 dir,  GunActorBase tarActor)
    {
        VarInit();
        startPos = pos;
        flyDir = dir;        
        checker.SetTarget(tarActor);
        transform.position = pos;
    }

    public void BulletActive()
    {
        gameObject.SetActive(true);
    }

    public void BulletDeactive()
    {
        gameObject.SetActive(false);
    }

    public void OnBulletUpdate(float dt)
    {
        // Testing the whole segment from the old position to the new one catches targets thinner
        // than one frame's travel.
        float delta = dt * cBulletSpeed;
        Vector3 oldPos = transform.position;
        Vector3 newPos = oldPos + flyDir * delta;        
      
        transform.position = newPos;
        if (checker.CheckHit(oldPos, newPos))//判断不是加速后的位置
        {
            isFinished = true;
            return;
        }

        // Distance only grows on frames without a hit. Example: dt 0.02 moves the bullet 0.6, so
        // its range runs out after 40 frames.
        flyDistance += delta;

        const float cDistance = 60*0.4f;

        if (flyDistance >= cDistance)
        {
            isFinished = true;
        }
    }


    public bool IsFinished()
    {
        return isFinished;
    }
}

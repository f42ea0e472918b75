/*
 * Applies the rewards and consequences of the hero's hits. BulletChecker calls OnAttackEnemyBody
 * or OnAttackEnemyHead; both pay money and score, then either hurt the focused boss or kill the
 * focused dogface. Killing the last dogface spawns the boss at the hero's block index plus 2;
 * otherwise a new dogface spawns there. A boss at zero hit points dies and lights the door at its
 * block.
 */
using UnityEngine;

public class HeroAttackMgr
{
    public bool hitTarget;

    GunActorHero hero;

    public HeroAttackMgr()
    {

    }

    public void OnInit(GunActorHero ac)
    {
        hero = ac;
    }

    public void OnRelease()
    {

    }

    public void OnReset()
    {
        
    }

    
    /// <summary>
    /// Call this before each shot: it clears the hit flag and records whether the focused enemy is
    /// the boss.
    /// </summary>
    public void OnReadyAttack()
    {
        hitTarget = false;
        hero.isShootBoss = hero.focusEmemy.isBoss;
    }



    private void OnEventHitBody()
    {
        // get money
        uint m = GunAppMoneyData.Inst.money;
        m += 1;
        GunAppMoneyData.Inst.SetMoney(m);
        // add score
        int lv = GunGameLevelMgr.Inst.currentLevel;
        // Score scales with the level. A body hit on level 3 adds 3, while a head hit adds 6 and
        // pays 2 money instead of 1.
        GunGameInfo.Inst.score += lv;
        GunEventMgr.Inst.mEventOp.TriggerEvent(GunEventMgr.msgGameScoreChange, null);

        GameAudioMgr.Inst.PlayShootBody();
    }

    private void OnEventHitHead()
    {
        // get money
        uint m = GunAppMoneyData.Inst.money;
        m += 2;
        GunAppMoneyData.Inst.SetMoney(m);
        // add score
        int lv = GunGameLevelMgr.Inst.currentLevel;
        GunGameInfo.Inst.score += lv * 2;
        GunEventMgr.Inst.mEventOp.TriggerEvent(GunEventMgr.msgGameScoreChange, null);

        GameAudioMgr.Inst.PlayShootHead();
    }

    public void OnAttackEnemyBody()
    {
        hitTarget = true;

        OnEventHitBody();

        // A body hit breaks the head-shot streak that the UI shows.
        GunActorHero.Inst.shootHeadCount = 0;

        GunActorDogface enemyActor = hero.focusEmemy;
        if (enemyActor.isBoss)
        {
            int dmg = hero.gunBulletDamage;            
            OnHurtBoss(dmg);           
        }
        else
        { 
            OnKillEnemyDogface();
        }
    }

    public void OnAttackEnemyHead()
    {
        hitTarget = true;

        OnEventHitHead();

        GunActorDogface enemyActor = hero.focusEmemy;
        GunActorHero.Inst.shootHeadCount ++ ;
        GunGameUI.Inst.gamingUI.headShotUI.ShowHeadShot(GunActorHero.Inst.shootHeadCount);

        if (enemyActor.isBoss)
        {
            int dmg = hero.gunBulletDamage;
            // Head hits deal double damage, so 10 becomes 20.
            dmg *= 2;
            OnHurtBoss(dmg);
        }
        else
        {
            OnKillEnemyDogface();
        }
    }

    private void OnHurtBoss(int dmg)
    {
        GunGameInfo.Inst.bossRemainHP -= dmg;
        GunGameUI.Inst.gamingUI.OnHurtBoss();

        // The boss dies at zero or below, so overkill still counts; otherwise the boss plays its
        // hit reaction.
        if (GunGameInfo.Inst.bossRemainHP <= 0)
        {           
            OnKillBoss();
        }
        else
        {

            hero.focusEmemy.actionMgr.DoActionBehit(); 
        }
    }

    private void OnKillBoss()
    {
        int bidx = hero.focusEmemy.blockIdx;

        hero.focusEmemy.actionMgr.DoDeadAction();        
        GunDoorLightCtrl.Inst.ShowDoorLight(bidx);        
        
    }

    private void OnBossAppear()
    {
        GunEnemySpawn.Inst.SpwanBoss(GunActorHero.Inst.blockIdx+2);

        GunGameUI.Inst.gamingUI.OnBossAppear();
        // The int overload of Random.Range excludes the upper bound: one of the two voices.
        int voice = Random.Range(0, 2);
        // Level 1 always plays the first voice.
        if (GunGameLevelMgr.Inst.currentLevel == 1)
        {
            voice = 0;
        }
        GameAudioMgr.Inst.PlayVoiceBossAppear(voice);
    }

    public void OnKillEnemyDogface()
    {
        GunGameInfo.Inst.dogfaceRemainCount--;
        GunGameUI.Inst.gamingUI.OnEnemyDogfaceDead();

        GunActorDogface enemyActor = hero.focusEmemy;

        enemyActor.actionMgr.DoDeadAction();

        // Once the counter reaches zero, the boss spawns instead of another dogface.
        if (GunGameInfo.Inst.dogfaceRemainCount <= 0) // all enemy killed.
        {
            OnBossAppear();
        }
        else
        {            
            GunEnemySpawn.Inst.SpwanDogface(GunActorHero.Inst.blockIdx+2);            
        }
    }
}

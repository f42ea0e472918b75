/*
 * StartGame loads the current level, reinitializes game settings and the progress slider, then
 * spawns either a boss or a regular enemy two blocks past the hero.
 */
using UnityEngine;

public class GamePhaseStart
{
    public GamePhaseStart()
    {

    }

    public void OnInit()
    {

    }

    public void OnRelease()
    {

    }

    public void OnReset()
    {

    }

    public void StartGame()
    {
        GunGameLevelMgr.Inst.LoadLevel(GunGameLevelMgr.Inst.currentLevel);
        GunGameInfo.Inst.OnGameSettingInit();
        GunGameUI.Inst.gamingUI.noBossUI.OnUpdateSlider();


        // With zero dogfaces remaining the boss spawns and the hero stays in place; otherwise a
        // dogface spawns and the hero advances one block.
        if (GunGameInfo.Inst.dogfaceRemainCount == 0)
        {
            GunEnemySpawn.Inst.SpwanBoss(GunActorHero.Inst.blockIdx + 2);
        }
        else
        {
            GunEnemySpawn.Inst.SpwanDogface(GunActorHero.Inst.blockIdx + 2);
            GunActorHero.Inst.MoveToNextBlock();
        }
    }
}

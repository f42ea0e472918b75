/*
 * On enter, shows the main menu, resets the stair blocks and prepares the hero; on exit, hides the
 * menu.
 */
using UnityEngine;

public class GunStateMainMenu:GunStateBase
{

    public override void OnEnter()
    {
        GunGameUI.Inst.mainMenu.ShowUI();
        StairCtrl.Inst.ResetBlocks();
        GunActorHero.Inst.OnGamePrepare();
    }

    public override void OnExit()
    {
        GunGameUI.Inst.mainMenu.HideUI();
    }

}

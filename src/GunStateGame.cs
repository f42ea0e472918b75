/*
 * Shows the gaming UI and starts a game on enter, and hides that UI on exit.
 */
using UnityEngine;

public class GunStateGame:GunStateBase
{

    public override void OnEnter()
    {
        GunGameUI.Inst.gamingUI.ShowUI();

        GunGameLogicMgr.Inst.OnStartGame();
    }

    public override void OnExit()
    {
        GunGameUI.Inst.gamingUI.HideUI();

    }
}

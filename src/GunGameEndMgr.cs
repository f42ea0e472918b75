/*
 * Handles the end of a round. A win and a loss both first compare the round score with the saved
 * best score and save the result. A loss then shows the lost screen. A win advances the level,
 * resets the logic manager and switches to the main menu state. OnInit publishes the static
 * instance and OnRelease clears it.
 */
using UnityEngine;

public class GunGameEndMgr
{
    private static GunGameEndMgr _inst = null;

    public GunGameEndMgr()
    {
    }

    public static GunGameEndMgr Inst
    {
        get { return _inst; }
    }

    public void OnInit()
    {
        _inst = this;
    }

    public void OnRelease()
    {
        _inst = null;
    }

    public void OnReset()
    {
    }

    private void OnGameEndProcess()
    {
        // The saved best is cast from uint to int before the compare. For example, a best of 120
        // and a round score of 150 stores 150; a round score of 100 leaves the best unchanged.
        int score = (int) GunAppMoneyData.Inst.bestScore;
        int gameScore = GunGameInfo.Inst.score;

        if (gameScore > score)
        {
            GunAppMoneyData.Inst.SetBestScore((uint) gameScore);
        }

        // The save runs whether or not the best score changed.
        GunAppMoneyMgr.Inst.DoSave();
    }

    public void GoToMenu()
    {
        GunGameLogicMgr.Inst.OnReset();
        GunGameStateMgr.Inst.SwitchToState(GunStateBase.GunState.MainMenu);
    }

    public void OnGameLost()
    {
        OnGameEndProcess();

        GunGameUI.Inst.gamingUI.gameLostUI.ShowLostUI();
    }

    /// <summary>
    /// Order: the score is handled and saved, then GoNextLevel raises and saves the level, and only
    /// then does the game reset and return to the menu.
    /// </summary>
    public void OnGameWin()
    {
        OnGameEndProcess();
        GunGameLevelMgr.Inst.GoNextLevel();
        GoToMenu();
    }
}

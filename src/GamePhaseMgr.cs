/*
 * Owns one start phase and one lost phase, publishes itself through the static Inst on init, and
 * passes release and reset on to both phases.
 */
using UnityEngine;

public class GamePhaseMgr
{

    static GamePhaseMgr _inst = null;

    public static GamePhaseMgr Inst
    {
        get
        {
            return _inst;

        }
    }


    public GamePhaseStart gameStart;

    public GamePhaseLost gameLost;

    public void OnInit()
    {
        _inst = this;

        gameStart = new GamePhaseStart();
        gameStart.OnInit();

        gameLost = new GamePhaseLost();
        gameLost.OnInit();
    }

    public void OnRelease()
    {

        gameLost.OnRelease();
        gameStart.OnRelease();

        // After release Inst returns null until OnInit runs again.
        _inst = null;
    }


    public void OnReset()
    {

        gameLost.OnReset();
        gameStart.OnReset();
    }
}

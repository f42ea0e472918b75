/*
 * Central logic hub that builds each subsystem manager in a fixed order on init, releases them in
 * exactly the reverse order, resets them, and drives per-frame updates. Inst and the GunGameCtrl
 * passed to OnInit are both set before any subsystem is created, so the UI calls that go through
 * the controller can work.
 */
using UnityEngine;

public class GunGameLogicMgr
{

    static GunGameLogicMgr _inst = null;

    public static GunGameLogicMgr Inst
    {
        get
        {
            return _inst;
        }
    }


    public GunGameCtrl gunGameCtrl;

    GunAppMgr appMgr;

    GunActorsMgr actorsMgr;
    GunDataMgr gunDataMgr;
    GunGameInfo gameInfo;
    GunGameStateMgr gameState;

    GamePhaseMgr gamePhase;
    GunGameLevelMgr gameLevelMgr;

    GunGameLayoutMgr layoutMgr;
    BulletMgr bulletMgr;
    GunGameEndMgr endMgr;

    GunMusicMgr musicMgr;
    SignInLogicMgr signInLogic;

    void OnUI_Init()
    {
        gunGameCtrl.gunGameUI.OnUI_Init();
    }
    void OnUI_Release()
    {
        gunGameCtrl.gunGameUI.OnUI_Release();
    }

    void OnUI_Reset()
    {
        gunGameCtrl.gunGameUI.OnUI_Reset();
        gunGameCtrl.envCtrl.OnUI_Reset();
    }
    /// <summary>
    /// Delegates to the start phase held by GamePhaseMgr, so OnInit must have run first.
    /// </summary>
    public void OnStartGame()
    {
        GamePhaseMgr.Inst.gameStart.StartGame();
    }
    public void OnInit(GunGameCtrl ctrl)
    {
        _inst = this;
        gunGameCtrl = ctrl;


        layoutMgr = new GunGameLayoutMgr();
        layoutMgr.OnInit();

        OnUI_Init();

        appMgr = new GunAppMgr();
        appMgr.OnInit();

        signInLogic = new SignInLogicMgr();
        // Sign-in logic is bound to the main menu's sign-in UI, which is taken from the controller
        // set at the top of this method.
        signInLogic.OnInit(gunGameCtrl.gunGameUI.mainMenu.signInUI);

        gameLevelMgr = new GunGameLevelMgr();
        gameLevelMgr.OnInit();

        gameInfo = new GunGameInfo();
        gameInfo.OnInit();

        gamePhase = new GamePhaseMgr();
        gamePhase.OnInit();

        gunDataMgr = new GunDataMgr();
        gunDataMgr.OnInit();



        actorsMgr = new GunActorsMgr();
        actorsMgr.OnInit(ctrl);

        // The state manager's init immediately switches to the main menu state, so everything that
        // state's OnEnter touches must already be ready at this point.
        gameState = new GunGameStateMgr();
        gameState.OnInit();


        bulletMgr = new BulletMgr();
        bulletMgr.OnInit(ctrl);
        endMgr = new GunGameEndMgr();
        endMgr.OnInit();

        musicMgr = new GunMusicMgr();
        musicMgr.OnInit();

    }

    /// <summary>
    /// Mirrors OnInit in reverse, from music down to layout, and ends by clearing Inst.
    /// </summary>
    public void OnRelease()
    {
        musicMgr.OnRelease();

        endMgr.OnRelease();
        bulletMgr.OnRelease();

        gameState.OnRelease();

        actorsMgr.OnRelease();



        gunDataMgr.OnRelease();

        gamePhase.OnRelease();
        gameInfo.OnRelease();
        gameLevelMgr.OnRelease();
        signInLogic.OnRelease();

        appMgr.OnRelease();

        OnUI_Release();
        layoutMgr.OnRelease();
        _inst = null;
    }


    /// <summary>
    /// Reset keeps every manager alive; unlike release, the UI step here also resets the
    /// environment controller.
    /// </summary>
    public void OnReset()
    {

        musicMgr.OnReset();

        endMgr.OnReset();
        bulletMgr.OnReset();

        gameState.OnReset();

        gameInfo.OnReset();
        gamePhase.OnReset();
        gunDataMgr.OnReset();

        actorsMgr.OnReset();
        gameLevelMgr.OnReset();
        OnUI_Reset();
        layoutMgr.OnReset();
    }

    /// <summary>
    /// Each frame, actors are updated before bullets.
    /// </summary>
    public void OnUpdate(float dt)
    {
        actorsMgr.OnUpdate(dt);

        bulletMgr.OnUpdate(dt);
    }
}

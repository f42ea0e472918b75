/*
 * Publishes the shared event dispatcher and the names of the change messages raised by the profile
 * data and the hit scoring. Inst is null before OnInit and after OnRelease, so the manager must be
 * initialized before any event is raised.
 */
using UnityEngine;
using GunEvent;
public class GunEventMgr
{ 
    public  EventInterface mEventOp = new EventImp();

    private static GunEventMgr _Inst = null;
    public static GunEventMgr Inst
    {
        get
        {
            return _Inst;
        }
    }

    public void OnInit()
    {
        _Inst = this;
    }

    public void OnRelease()
    {
        _Inst = null;
    }


    public const string msgGameLevelChange = "GameLevel_Change";
    public const string msgGameMoneyChange = "GameMoney_Change";
    public const string msgGameScoreChange = "GameScore_Change";
    public const string msgGameGunChange = "GameGun_Change";

    public const string msgMusicChange = "Music_Change";

    public const string msgGameSkinChange = "GameSkin_Change";
}

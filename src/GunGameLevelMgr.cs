/*
 * Tracks the current level number and its generated data behind a static instance. OnInit starts
 * from the saved level, or from a positive debug level when debug is on. LoadLevel sets the number
 * and fills levelInfo. GoNextLevel increments the number, stores and saves it, and fires the
 * level-change event.
 */
using UnityEngine;

public class GunGameLevelMgr
{
    private static GunGameLevelMgr _inst = null;
    public GunLevelInfo levelInfo = new GunLevelInfo();
    private int _currentLevel;

    public GunGameLevelMgr()
    {
    }

    public static GunGameLevelMgr Inst
    {
        get { return _inst; }
    }

    public int currentLevel
    {
        get { return _currentLevel; }
    }

    public void LoadLevel(int level)
    {
        _currentLevel = level;
        levelInfo.FillLevelInfo(level);
    }

    /// <summary>
    /// This does not call LoadLevel, so levelInfo keeps the previous level's data until LoadLevel
    /// runs again.
    /// </summary>
    public void GoNextLevel()
    {
        _currentLevel++;

        // The new level is cast to uint for storage; the number is saved before the event fires,
        // so listeners read a level that is already stored.
        GunAppMoneyData.Inst.SetLevel((uint) _currentLevel);
        GunAppMoneyMgr.Inst.DoSave();

        GunEventMgr.Inst.mEventOp.TriggerEvent(GunEventMgr.msgGameLevelChange, null);
    }

    public void OnInit()
    {
        _inst = this;

        _currentLevel = (int) GunAppMoneyData.Inst.level;

        if (GunDebugCtrl.Inst.debugOpen)
        {
            // Only values above zero override the saved level, so a debug level of 0 means no
            // override.
            if (GunDebugCtrl.Inst.DebugLevel > 0)
                _currentLevel = GunDebugCtrl.Inst.DebugLevel;
        }
    }

    public void OnRelease()
    {
        _inst = null;
    }

    public void OnReset()
    {
    }
}

/*
 * Holds per-round counters for boss HP, enemy counts, the boss name and the score behind a static
 * instance. OnGameSettingInit copies the totals from the level manager's current levelInfo and
 * sets each remaining value equal to its total. It therefore needs GunGameLevelMgr.Inst to have
 * loaded a level first. The score is cleared in OnInit and OnReset but not in OnGameSettingInit.
 */
using UnityEngine;

public class GunGameInfo
{
    private static GunGameInfo _inst = null;
    public int bossRemainHP;
    public int bossTotalHP;
    public int dogfaceRemainCount;
    public int dogfaceTotalCount;

    public string bossName;
    public int score;

    public GunGameInfo()
    {
    }

    public static GunGameInfo Inst
    {
        get { return _inst; }
    }

    /// <summary>
    /// For example, a level with dogfaceCount 5 and bossHP 11 starts the round with 5 of 5 dogfaces
    /// and 11 of 11 HP.
    /// </summary>
    public void OnGameSettingInit()
    {
        dogfaceTotalCount = GunGameLevelMgr.Inst.levelInfo.dogfaceCount;
        dogfaceRemainCount = dogfaceTotalCount;
        bossTotalHP = GunGameLevelMgr.Inst.levelInfo.bossHP;
        bossRemainHP = bossTotalHP;
        bossName = GunGameLevelMgr.Inst.levelInfo.bossName;

        // With debug on and the single-dogface option set, both counts are forced to 1 after the
        // level values are copied; boss HP and name keep the level values.
        if (GunDebugCtrl.Inst.debugOpen)
        {
            if (GunDebugCtrl.Inst.OnlyOneDogface)
            {
                dogfaceTotalCount = 1;
                dogfaceRemainCount = 1;
            }
        }
    }

    private void ResetVar()
    {
        score = 0;
    }

    public void OnInit()
    {
        _inst = this;

        ResetVar();
    }

    public void OnRelease()
    {
        _inst = null;
    }

    public void OnReset()
    {
        ResetVar();
    }
}

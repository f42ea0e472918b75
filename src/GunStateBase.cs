/*
 * Abstract base for game states with enter and exit hooks, plus a factory that maps each GunState
 * value to its concrete state class.
 */
using UnityEngine;

public abstract class GunStateBase
{
    public enum GunState
    {
        /// <summary>
        /// 主菜单站态
        /// </summary>
        MainMenu =0,//启动

        /// <summary>
        /// 游戏中状态
        /// </summary>
        Game,

        /// <summary>
        /// 游戏结束目标信息
        /// </summary>
        Result,
    }

    /// <summary>
    /// Must equal the enum's member count, because the state manager sizes its array by this value
    /// and casts each index back to GunState.
    /// </summary>
    public const int cMaxState = 3;


    public  abstract void OnEnter();

    public abstract void OnExit();

    public static GunStateBase CreateNode(GunState st)
    {
        if (st==GunState.MainMenu)
        {
            return new GunStateMainMenu();
        }else if (st == GunState.Game)
        {
            return new GunStateGame();
        }
        else if (st == GunState.Result)
        {
            return new GunStateResult();
        }
        // Values outside the three members yield null.
        return null;
    }
}

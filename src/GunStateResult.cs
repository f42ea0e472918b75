/*
 * Result state whose enter and exit hooks do nothing.
 */
using UnityEngine;

public class GunStateResult:GunStateBase
{
    public override void OnEnter()
    {

    }

    public override void OnExit()
    {
    }
}

/*
 * State machine holding one state object per GunState value, built by the factory on init. A
 * switch runs the old state's OnExit before the new state's OnEnter.
 */
using UnityEngine;

public class GunGameStateMgr
{
    static GunGameStateMgr _inst = null;

    public static GunGameStateMgr Inst
    {
        get
        {
            return _inst;
        }
    }
    GunStateBase[] states;

    int currentState = -1;

    public void SwitchToState(GunStateBase.GunState st)
    {
        // Switching to the state that is already active does nothing, so OnEnter does not run
        // again.
        if (currentState==(int) st)
        {
            return;
        }

        // currentState starts at -1, so the first switch has no state to exit.
        if (currentState>=0)
        {
            states[currentState].OnExit();
        }

        currentState = (int)st;
        if (currentState>=0)
        {
            states[currentState].OnEnter();

        }
    }


    public void OnInit()
    {
        states = new GunStateBase[GunStateBase.cMaxState];
        for (int i = 0; i < states.Length; i++)
        {
            states[i] = GunStateBase.CreateNode((GunStateBase.GunState) i);
        }

        _inst = this;
        SwitchToState(GunStateBase.GunState.MainMenu);
    }

    public void OnRelease()
    {
        _inst = null;
    }

    public void OnReset()
    {

    }
}

/*
 * Lost-game phase with an empty constructor and empty init, release and reset hooks.
 */
using UnityEngine;

public class GamePhaseLost {



    public GamePhaseLost()
    {

    }

    public void OnInit()
    {

    }

    public void OnRelease()
    {

    }

    public void OnReset()
    {

    }

}

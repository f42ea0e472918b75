using UnityEngine;

/// <summary>
/// Keyboard shortcuts: M steps the hero up one block and A sets money to 3000.
/// </summary>
public class GunOperCtrl : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        if (Input.GetKeyDown(KeyCode.M))
        {
            GunActorHero.Inst.MoveToNextBlock();
        }
        else if (Input.GetKeyDown(KeyCode.A))
        {
            GunAppMoneyData.Inst.SetMoney(3000);
        }


    }
}

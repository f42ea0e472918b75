using UnityEngine;

/// <summary>
/// The light of the door the hero walks out of once the boss is dead.
/// </summary>
public class GunDoorLightCtrl : MonoBehaviour
{
    private static GunDoorLightCtrl _inst = null;
    public static GunDoorLightCtrl Inst
    {
        get
        {
            return _inst;
        }
    }

    public GameObject doorLight;

    void Awake()
    {
        _inst = this;
    }

    void OnDestroy()
    {
        _inst = null;
    }

    /// <summary>
    /// The door is at the screen edge on the boss's level, on the side the hero leaves by
    /// (HeroActionUpAndOut), which is the side the boss's block does not climb toward.
    /// </summary>
    public void ShowDoorLight(int block)
    {
        StairBlockCtrl b = StairCtrl.Inst.blocks[block];
        float x = GunGameLayoutMgr.Inst.screenHelfWidth;
        if (b.lrFlag == 1)
        {
            x = -x;
        }
        doorLight.transform.localPosition = new Vector3(x, b.y_low, 0);
        doorLight.SetActive(true);
    }
}

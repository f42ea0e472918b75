using UnityEngine;

/// <summary>
/// Inspector switches for testing; none of them counts unless debugOpen is set.
/// </summary>
public class GunDebugCtrl : MonoBehaviour
{
    private static GunDebugCtrl _inst = null;
    public static GunDebugCtrl Inst
    {
        get
        {
            return _inst;
        }
    }

    public bool debugOpen;
    public bool OnlyOneDogface;
    public int DebugLevel;
    public int HeroGunId;

    void Awake()
    {
        _inst = this;
    }

    void OnDestroy()
    {
        _inst = null;
    }
}

using UnityEngine;

/// <summary>
/// Curves of the hero's aim swing (0 is level, 1 is 60 degrees up) and of the gun's recoil.
/// </summary>
public class CurveGunShootCtrl : MonoBehaviour
{
    private static CurveGunShootCtrl _inst = null;
    public static CurveGunShootCtrl Inst
    {
        get
        {
            return _inst;
        }
    }

    public AnimationCurve normalCurve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 1));
    // From level 10: slow near level, faster toward the top.
    public AnimationCurve[] specilCurves =
    {
        new AnimationCurve(new Keyframe(0, 0), new Keyframe(0.5f, 0.3f), new Keyframe(1, 1)),
    };
    // One bullet, two bullets, three or more.
    public AnimationCurve[] recoilCurves =
    {
        new AnimationCurve(new Keyframe(0, 0), new Keyframe(0.3f, 1), new Keyframe(1, 0)),
        new AnimationCurve(new Keyframe(0, 0), new Keyframe(0.4f, 1), new Keyframe(1, 0)),
        new AnimationCurve(new Keyframe(0, 0), new Keyframe(0.5f, 1), new Keyframe(1, 0)),
    };

    void Awake()
    {
        _inst = this;
    }

    void OnDestroy()
    {
        _inst = null;
    }
}

using UnityEngine;

/// <summary>
/// Curves of the actor actions, each evaluated over 0 to 1.
/// </summary>
public class ActorAimCurveCtrl : MonoBehaviour
{
    private static ActorAimCurveCtrl _inst = null;
    public static ActorAimCurveCtrl Inst
    {
        get
        {
            return _inst;
        }
    }

    // Back and forth again: a flinch that ends where it began.
    public AnimationCurve behitMoveCurve = new AnimationCurve(
        new Keyframe(0, 0), new Keyframe(0.5f, 1), new Keyframe(1, 0));
    // The knock-off arc, back at the start height at the end.
    public AnimationCurve deadDropCurve = new AnimationCurve(
        new Keyframe(0, 0), new Keyframe(0.5f, 1), new Keyframe(1, 0));
    // From 0 down to 1, the landing point.
    public AnimationCurve jumpDownCurve = new AnimationCurve(
        new Keyframe(0, 0), new Keyframe(1, 1));
    // A hop per step, ending one unit up (0.5 * 2).
    public AnimationCurve upStairCurve = new AnimationCurve(
        new Keyframe(0, 0), new Keyframe(0.5f, 0.6f), new Keyframe(1, 0.5f));

    void Awake()
    {
        _inst = this;
    }

    void OnDestroy()
    {
        _inst = null;
    }
}

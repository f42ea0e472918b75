using UnityEngine;

/// <summary>
/// One flight of stairs. lrFlag 0 climbs toward negative x and 1 toward positive x; the first step
/// is beginOffset columns from the middle, at height y_low.
/// </summary>
public class StairBlockCtrl : MonoBehaviour
{
    public int lrFlag;
    public int y_low;
    public int ladderCount;
    public int beginOffset;
}

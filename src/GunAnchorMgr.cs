/*
 * Per-gun layout tables keyed by an integer gun id give an aim length, a shoot position and an
 * anchor position, each as a switch over hard-coded ids. The class holds no state and its
 * lifecycle methods do nothing, so every result depends only on the id passed in. The three
 * lookups treat unlisted ids differently. Aim length falls back silently. Shoot position logs an
 * error and returns zero. Anchor position logs an error and returns a fixed default that matches
 * ids 46 to 48.
 */
using UnityEngine;

public class GunAnchorMgr
{
    public GunAnchorMgr()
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

    /// <summary>
    /// Returns a float length per gun. Ids with no case here, such as 4, 10, 14, 15, 16 and 18, get
    /// the default without any log, so a new gun works here even if no case is added. Several ids
    /// share a value; for example, 7 and 17 both give 4.6.
    /// </summary>
    public float GetGunAimLength(int gunId)
    {
        switch (gunId)
        {
            case 1:
                return 3.0f;
            case 2:
                return 1.5f;
            case 3:
                return 1.5f;
            case 5:
                return 1.2f;
            case 6:
                return 1.5f;
            case 7:
                return 4.6f;
            case 8:
                return 3.0f;
            case 9:
                return 3.6f;
            case 11:
                return 1.2f;
            case 12:
                return 1.5f;
            case 13:
                return 1.4f;
            case 17:
                return 4.6f;
            case 37:
                return 4.2f;
            case 40:
                return 4.5f;
            case 43:
                return 3.7f;
            case 45:
                return 1.0f;
            case 47:
                return 3.8f;
            case 48:
                return 1.2f;
            // The default also covers zero, negative ids and any id above 48.
            default:
                return 1.8f;
        }
    }

    /// <summary>
    /// Packs a 2D offset into a Vector3; the two-argument constructor leaves z at 0. The listed ids
    /// are 1 to 9, 11 to 18, 37 and 40 to 48. Id 10 has an anchor entry below but no case here, so
    /// it reaches the error path.
    /// </summary>
    public Vector3 GetGunShootPos(int gunId)
    {
        switch (gunId)
        {
            case 1:
                return new Vector3(-0.42f, 1.07f);
            case 2:
                return new Vector3(-0.26f, 1.97f);
            case 3:
                return new Vector3(-0.37f, 1.8f);
            case 4:
                return new Vector3(-0.36f, 2.49f);
            case 5:
                return new Vector3(-0.41f, 1.52f);
            case 6:
                return new Vector3(-0.42f, 1.18f);
            case 7:
                return new Vector3(-0.15f, 2.05f);
            case 8:
                return new Vector3(-0.42f, 1.13f);
            case 9:
                return new Vector3(-0.37f, 1.1f);
            case 11:
                return new Vector3(-0.19f, 1.77f);
            case 12:
                return new Vector3(-0.19f, 1.96f);
            case 13:
                return new Vector3(-0.35f, 2.1f);
            case 14:
                return new Vector3(-0.22f, 1.94f);
            case 15:
                return new Vector3(-0.16f, 2.08f);
            case 16:
                return new Vector3(-0.19f, 1.49f);
            case 17:
                return new Vector3(-0.13f, 1.81f);
            case 18:
                return new Vector3(-0.43f, 1.24f);
            case 37:
                return new Vector3(-0.28f, 1.37f);
            case 40:
                return new Vector3(0.01f, 2.43f);
            case 41:
                return new Vector3(-0.29f, 2.01f);
            case 42:
                return new Vector3(-0.35f, 2.01f);
            case 43:
                return new Vector3(-0.3f, 1.84f);
            case 44:
                return new Vector3(-0.54f, 1.39f);
            case 45:
                return new Vector3(-0.18f, 2.15f);
            case 46:
                return new Vector3(-0.26f, 2.36f);
            case 47:
                return new Vector3(-0.29f, 2.49f);
            case 48:
                return new Vector3(-0.25f, 2.12f);
        }

        // The switch has no default, so unlisted ids fall out of it to this log. The returned zero
        // vector puts the shoot point at the origin of whatever space the caller uses.
        Debug.LogError("No Gun Shoot Pos : GunID " + gunId);
        return Vector3.zero;
    }

    /// <summary>
    /// Covers the same ids as GetGunShootPos plus id 10. Every value has z at 0, and x stays
    /// between 0.35 and 0.9.
    /// </summary>
    public Vector3 GetGunAnchorPos(int gunId)
    {
        switch (gunId)
        {
            case 1:
                return new Vector3(0.6f, 0.9f);
            case 2:
                return new Vector3(0.7f, 1.1f);
            case 3:
                return new Vector3(0.73f, 1f);
            case 4:
                return new Vector3(0.64f, 0.78f);
            case 5:
                return new Vector3(0.6f, 0.78f);
            case 6:
                return new Vector3(0.35f, 0.85f);
            case 7:
                return new Vector3(0.6f, 1f);
            case 8:
                return new Vector3(0.6f, 0.8f);
            case 9:
                return new Vector3(0.73f, 1f);
            case 10:
                return new Vector3(0.77f, 0.8f);
            case 11:
                return new Vector3(0.50f, 0.81f);
            case 12:
                return new Vector3(0.50f, 0.81f);
            case 13:
                return new Vector3(0.66f, 0.85f);
            case 14:
                return new Vector3(0.66f, 1f);
            case 15:
                return new Vector3(0.50f, 0.81f);
            case 16:
                return new Vector3(0.65f, 0.71f);
            case 17:
                return new Vector3(0.495f, 1f);
            case 18:
                return new Vector3(0.9f, 0.85f);
            case 37:
                return new Vector3(0.67f, 0.91f);
            case 40:
                return new Vector3(0.67f, 0.93f);
            case 41:
                return new Vector3(0.73f, 0.8f);
            case 42:
                return new Vector3(0.69f, 0.82f);
            case 43:
                return new Vector3(0.59f, 0.82f);
            case 44:
                return new Vector3(0.74f, 0.82f);
            case 45:
                return new Vector3(0.69f, 0.82f);
            case 46:
                return new Vector3(0.66f, 0.82f);
            case 47:
                return new Vector3(0.66f, 0.82f);
            case 48:
                return new Vector3(0.66f, 0.82f);

            // The default only breaks, so unlisted ids share the error path after the switch.
            default:
                break;
        }
        // After logging, this returns (0.66, 0.82), the same value as ids 46 to 48, so a missing
        // gun still gets an anchor inside the usual range.
        Debug.LogError("No Gun Anchor : GunID " + gunId);
        return new Vector3(0.66f, 0.82f);
    }
}

/*
 * Per-gun combat tables keyed by gun id give a bullet count per shot, a damage value and a display
 * name, each as a switch over hard-coded ids. The class holds no state and its lifecycle methods
 * do nothing. Unlisted ids never log: they get one bullet, a damage of 1 and an empty name, so a
 * gun missing from these tables still works with minimal values.
 */
using UnityEngine;

public class GunDamageMgr
{
    public GunDamageMgr()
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
    /// Stacked case labels share one return; for example, ids 3, 6, 12, 13, 15 and 45 all give 3.
    /// Ids 11 and 41 are listed on their own but land on counts that other groups also use. Any id
    /// not listed, including 1, 7 and 8, gets one bullet; id 48 gives the most, at 6.
    /// </summary>
    public int GetGunBulletCount(int gunId)
    {
        switch (gunId)
        {
            case 2:
                return 2;
            case 3:
            case 6:
            case 12:
            case 13:
            case 15:
            case 45:
                return 3;
            case 4:
            case 5:
                return 4;
            case 42:
                return 5;
            case 11:
                return 3;
            case 41:
                return 4;
            case 43:
            case 46:
                return 2;
            case 48:
                return 6;
            default:
                return 1;
        }
    }

    /// <summary>
    /// Ids 1 to 9, 11 to 13, 15 to 18, 37 and 40 to 48 have explicit values. Ids 10 and 14 are not
    /// listed, so they get the default of 1, the same as any unknown id. The largest value is 12,
    /// for id 40.
    /// </summary>
    public int GetGunDamage(int gunId)
    {
        switch (gunId)
        {
            case 1:
                return 3;
            case 2:
                return 4;
            case 3:
                return 3;
            case 4:
                return 3;
            case 5:
                return 3;
            case 6:
                return 2;
            case 7:
                return 10;
            case 8:
                return 6;
            case 9:
                return 4;
            case 11:
                return 5;
            case 12:
                return 4;
            case 13:
                return 3;
            case 15:
                return 5;
            case 16:
                return 7;
            case 17:
                return 5;
            case 18:
                return 5;
            case 37:
                return 8;
            case 40:
                return 12;
            case 41:
                return 4;
            case 42:
                return 2;
            case 43:
                return 5;
            case 44:
                return 8;
            case 45:
                return 4;
            case 46:
                return 7;
            case 47:
                return 10;
            case 48:
                return 2;
            default:
                return 1;
        }
    }

    /// <summary>
    /// Id 37 explicitly returns an empty string, exactly like the default. A caller therefore
    /// cannot tell from the result whether a gun is unnamed or its id is unknown.
    /// </summary>
    public string GetGunName(int gunId)
    {
        switch (gunId)
        {
            case 1:
                return ".357 MAGNUM";
            case 2:
                return "STEYR AUG";
            case 3:
                return "AK-47";
            case 4:
                return "M240";
            case 5:
                return "MODEL 1887";
            case 6:
                return "UZI";
            case 7:
                return "L96 AWP";
            case 8:
                return "DESERT EAGLE";
            case 9:
                return "USP-S";
            case 11:
                return "KSG-12";
            case 12:
                return "FAMAS";
            case 13:
                return "M16 CARBINE";
            case 15:
                return "MINIMI";
            case 16:
                return "NAVAL";
            case 17:
                return "SCOUT";
            case 18:
                return "VINTAGE";
            case 37:
                return string.Empty;
            case 40:
                return "A1-82";
            case 41:
                return "ARX-100";
            case 42:
                return "FS2000";
            case 43:
                return "KELTEC M43";
            case 44:
                return "NIGHT HAWK";
            case 45:
                return "SCAR-L";
            case 46:
                return "SKS";
            case 47:
                return "VAC";
            case 48:
                return "XLR-5";
            default:
                return string.Empty;
        }
    }
}

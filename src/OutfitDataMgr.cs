/*
 * Maps outfit ids 1 to 8 to head and body render names through two matching switches. The class
 * holds no state, and its lifecycle methods do nothing. Any id outside 1 to 8 returns an empty
 * string from both methods, without logging.
 */
using UnityEngine;

public class OutfitDataMgr
{
    public OutfitDataMgr()
    {
    }

    public void OnInit()
    {
    }

    public void OnRelease()
    {
    }

    /// <summary>
    /// Returns the head name for the id, or an empty string for 0, negative ids or ids above 8. A
    /// caller that needs a full outfit should check for the empty result before using it.
    /// </summary>
    public string GetHead(int id)
    {
        switch (id)
        {
            case 1:
                return "commando1";
            case 2:
                return "contractor1";
            case 3:
                return "explorer1";
            case 4:
                return "fashionista_a";
            case 5:
                return "pirate1";
            case 6:
                return "spy_girl1";
            case 7:
                return "super_soldier_a";
            case 8:
                return "supermutant1";
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// Uses the same id set as GetHead, so an id that yields a head name also yields its matching
    /// body name, and an unknown id yields empty strings from both.
    /// </summary>
    public string GetBody(int id)
    {
        switch (id)
        {
            case 1:
                return "commando2";
            case 2:
                return "contractor2";
            case 3:
                return "explorer2";
            case 4:
                return "fashionista_b";
            case 5:
                return "pirate2";
            case 6:
                return "spy_girl2";
            case 7:
                return "super_soldier_b";
            case 8:
                return "supermutant2";
            default:
                return string.Empty;
        }
    }
}

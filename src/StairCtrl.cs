using UnityEngine;

/// <summary>
/// Lays the staircase: one block per flight, alternating sides, each starting where the last one
/// ends.
/// </summary>
public class StairCtrl : MonoBehaviour
{
    /// <summary>
    /// The longest round: 14 guards, then a boss of 80 HP hit for 1 each time, one block climbed per
    /// hit, plus the block the hero starts on and the two ahead of him.
    /// </summary>
    public const int cBlockCount = 14 + 80 + 3;
    /// <summary>
    /// beginOffset + ladderCount stays within 7 columns, so a walk on past the stairs is at least 2
    /// units (ActorActionMoveUp.GetOffset).
    /// </summary>
    public const int cMaxColumn = 7;
    public const int cMinLadder = 2;
    public const int cMaxLadder = 5;

    private static StairCtrl _inst = null;
    public static StairCtrl Inst
    {
        get
        {
            return _inst;
        }
    }

    public StairBlockCtrl[] blocks;

    void Awake()
    {
        _inst = this;
        blocks = new StairBlockCtrl[cBlockCount];
        for (int i = 0; i < blocks.Length; i++)
        {
            GameObject go = new GameObject("Block" + i);
            go.transform.SetParent(transform);
            blocks[i] = go.AddComponent<StairBlockCtrl>();
        }
    }

    void OnDestroy()
    {
        _inst = null;
    }

    /// <summary>
    /// Block 0 has 3 steps from column 0 and lrFlag 0, where the hero starts (GunActorHero.InitPostion);
    /// the others get a random flight.
    /// </summary>
    public void ResetBlocks()
    {
        int y = 0;
        for (int i = 0; i < blocks.Length; i++)
        {
            StairBlockCtrl b = blocks[i];
            b.lrFlag = i % 2;
            b.y_low = y;
            if (i == 0)
            {
                b.ladderCount = 3;
                b.beginOffset = 0;
            }
            else
            {
                b.ladderCount = Random.Range(cMinLadder, cMaxLadder + 1);
                b.beginOffset = Random.Range(0, cMaxColumn - b.ladderCount + 1);
            }
            y += b.ladderCount;
        }
    }
}

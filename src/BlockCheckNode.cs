/*
 * Lays out the stair steps of one block as points that a shot can hit. BuildData fills items with
 * one point per step, and count says how many of the points are valid.
 */
using UnityEngine;

//必须知道自己要射击的block上 有哪些台阶
public class BlockCheckNode
{
    public int count;

    public class Item
    {
        public float x;
        public float y;
    }

    public Item[] items = new Item[16];

    public BlockCheckNode()
    {
        for (int i=0; i< items.Length; i++)
        {
            items[i] = new Item();
        }
    }

    /// <summary>
    /// Steps climb one unit up and one unit outward each, toward negative x when lrFlag is 0.
    /// Example: beginOffset 2, lrFlag 0, y_low 5 and ladderCount 3 give (-2,5), (-3,6), (-4,7). A
    /// ladderCount above 16 would index past items.
    /// </summary>
    public void BuildData(int idx)
    {
        StairBlockCtrl block = StairCtrl.Inst.blocks[idx];

        float x0;

        int size = block.beginOffset;

        float xAdd;
        if (block.lrFlag == 0 )
        {
            x0 = -size * 1.0f;
            xAdd = -1.0f;
        }
        else
        {
            x0 = size * 1.0f;
            xAdd = 1.0f;
        }

        count = block.ladderCount;
        float cx = x0;
        float cy = block.y_low;
        for (int i = 0; i < count; i++)
        {
            items[i].x = cx;
            items[i].y = cy;

            cy += 1;
            cx += xAdd;
        }
    }
}

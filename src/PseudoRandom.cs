/*
 * Seeded linear congruential generator: SetRandSeed fixes the sequence, and GetRange maps each
 * 15-bit value into an inclusive interval.
 */
using UnityEngine;

/// <summary>
/// 种子伪随机函数
/// </summary>
public class PseudoRandom
{

    private int _randSeed;
    public int randSeed
    {
        get
        {
            return this._randSeed;
        }
    }

   int randVar;
   public void OnInit()
   {

   }

   public void OnRelease()
   {

   }
   public void OnReset()
   {

   }
   public void SetRandSeed(int seed)
   {
       _randSeed = seed;
       randVar = seed;
   }
   public int GetRandValue()
   {
        // Overflow wraps in the default unchecked context, and the shift binds tighter than &, so
        // results span 0 to 32767; for example, seed 1 gives randVar 2745024 and returns 41.
        return (randVar = randVar * 214013 + 2531011) >> 16 & 0x7FFF;
   }

    /// <summary>
    /// 整数查找区间为闭区间
    /// </summary>
    public int GetRange(int min, int max)
   {
       int m_int = GetRandValue();
       // If max equals min minus one, the divisor is zero and the modulo throws; for example,
       // GetRange(1, 6) after the value 41 returns 1 + 41 % 6 = 6.
       int distVal = max + 1 - min;
       m_int %= distVal;
       return min + m_int;
   }

}

/*
 * Integer helpers: the greatest common divisor by Euclid's algorithm, and a check that a double
 * has no fractional part.
 */
using System;

namespace BRIVIRIO
{
    public static class MathHelper
    {
        /// <summary>
        /// 互除法
        /// 最大公約数が求まります
        /// </summary>
        public static int EuclideanAlgorithm(int value1, int value2)
        {
            // value1は常に大きいほうに、value2は小さい方に入れる。
            int v1 = value1 < value2 ? value2 : value1;
            int v2 = value1 < value2 ? value1 : value2;


            int v3 = -1;
            // Trace for 12 and 18: v1 = 18 and v2 = 12. 18 % 12 = 6, so v1 = 12 and v2 = 6. Then
            // 12 % 6 = 0, which returns 6.
            while (v2 != 0)
            {   
                v3 = v1 % v2;
                if (v3 == 0)
                {
                    return v2;
                }

                v1 = v2;
                v2 = v3;
            }
            // Reached only when the smaller input is 0, such as (5, 0), because v2 is only ever
            // set to non-zero remainders.
            throw new ArgumentException();
        }

        /// <summary>
        /// 特定の値が整数か判定します falseを返した場合はアス比を比約出来ない値
        /// </summary>
        public static bool IsWholeNumber(double value)
        {
            // 2.0 passes and 2.5 fails. NaN and the infinities also fail, because the subtraction
            // yields NaN.
            if (value - Math.Floor(value) != 0)
            {
                return false;
            }

            return true;
        }
    }
}

/*
 * Turns an int into an array of its binary digits, most significant first.
 */
using System;

namespace BRIVIRIO
{
    public static class IntExtension
    {
        /// <summary>
        /// IntをBIT配列に変換する 戻り値がNULLの場合は変換出来なかったということ
        /// </summary>
        public static int[] ToBitArray(this int number)
        {
            
            // 2進数の文字列を得る
            string binaryString = Convert.ToString(number, 2);

            // 指定した2進数のビット配列変数の配列数を初期化
            int[] bits = new int[binaryString.Length];

            //---2進数の1ビットをint型で-----------
            for (int i = 0; i <= binaryString.Length - 1; i++)
            {
                //---2進数の文字の1つを切り出す。        
                if (int.TryParse(binaryString.Substring(i, 1), out bits[i]) == false)
                {
                    return null;
                }
            }

            // Convert.ToString(number, 2) drops leading zeros, so 5 gives [1, 0, 1] and 0 gives
            // [0]. A negative number gives all 32 two's-complement digits, so -1 gives 32 ones.
            return bits;
        }
    }
}

/*
 * Builds "@SBB" commands that set bitmap background colours, plus the "@GBB" query. Each colour is
 * written as three separate fields: Red, Green and Blue. The all-bitmaps form uses only the first
 * colour entry, while the per-bitmap form picks the entry by a 1-based bitmap number and also
 * sends that number.
 */
using BRIVIRIO.IO;
using System.Linq;

namespace BRIVIRIO.IO
{
    public class BitmapBackgroundColorCommand
    {
        #region 全てのビットマップの背景色
        public static string Create( string path, int output, ProductModelUnit unit)
        {
            var value = (BitmapBackgroundColor)unit.GetValue(path);

            return CreateSendCommand(output, value);
        }

        public static string CreateSendCommand(int output, BitmapBackgroundColor value)
        {
            // Only entry 0 is sent, giving "@SBB,output,R,G,B". For example, output 1 with red 255
            // and no green or blue gives "@SBB,1,255,0,0".
            var bitmapBackgroundColor_1 = value[0];

            return string.Join(",", "@SBB", output,
                bitmapBackgroundColor_1.Red,
                bitmapBackgroundColor_1.Green,
                bitmapBackgroundColor_1.Blue);
        }
        #endregion

        #region 個別のビットマップの背景色
        public static string Create(string path, int output, int bitmapNumber, ProductModelUnit unit)
        {
            var value = (BitmapBackgroundColor)unit.GetValue(path);

            return CreateSendCommand(output, bitmapNumber, value);
        }

        public static string CreateSendCommand(int output, int bitmapNumber, BitmapBackgroundColor value)
        {
            // bitmapNumber 2 reads value[1] and yields "@SBB,output,2,R,G,B". The number that is
            // sent is the 1-based one, not the array index.
            var bitmapBackgroundColor = value[bitmapNumber - 1];
            return string.Join(",", "@SBB", output, bitmapNumber, 
                bitmapBackgroundColor.Red, 
                bitmapBackgroundColor.Green, 
                bitmapBackgroundColor.Blue);
        }
        #endregion

        public static string CreateGetCommand(int number)
        {
            return string.Join(",", "@GBB", number);
        }
    }
}

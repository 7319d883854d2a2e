/*
 * Builds "@SZP" commands that set bitmap display positions, plus "@GZP" queries with and without a
 * number. The all-bitmaps Create takes entry 0 of the stored BitmapPosition itself and passes on a
 * plain int. The per-bitmap path passes the whole BitmapPosition and selects the entry by a
 * 1-based bitmap number.
 */
using BRIVIRIO.IO;
using System.Linq;

namespace BRIVIRIO.IO
{
    public class BitmapPositionCommand
    {
        #region 全てのビットマップのビットマップ表示位置
        
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            // Because entry 0 is taken here, the all-bitmaps command carries a single position
            // value: "@SZP,number,value".
            var value = ((BitmapPosition)unit.GetValue(path))[0];

            return CreateSendCommand(number, value);
        }

        public static string CreateSendCommand(int number, int value)
        {
            return string.Join(",",
                "@SZP", number, value);
        }
        #endregion

        #region 個別のビットマップのビットマップ表示位置
        public static string Create(string path, int output, int bitmapNumber, ProductModelUnit unit)
        {
            var value = (BitmapPosition)unit.GetValue(path);

            return CreateSendCommand(output, bitmapNumber, value);
        }

        public static string CreateSendCommand(int output, int bitmapNumber, BitmapPosition value)
        {
            // bitmapNumber 4 reads value[3] and gives "@SZP,output,4,position".
            var bitmapPosition = value[bitmapNumber - 1];
            return string.Join(",", "@SZP", output, bitmapNumber, bitmapPosition);
        }

        #endregion

        public static string CreateGetCommand()
        {
            return "@GZP";
        }
        public static string CreateGetCommand(int number)
        {
            return string.Join(",", "@GZP", number);
        }
    }
}

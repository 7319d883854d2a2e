/*
 * Builds "@SBT" commands that set where bitmaps are shown, plus "@GBT" queries. A set command
 * carries either one value for all bitmaps or one entry picked by a 1-based bitmap number. The
 * Create overloads read a BitmapAspect from the unit at the given path and hand it to the matching
 * CreateSendCommand.
 */
using BRIVIRIO.IO;
using System.Linq;

namespace BRIVIRIO.IO
{
    public class BitmapAspectCommand
    {
        #region 全てのビットマップの表示先

        public static string Create(string path, int number, ProductModelUnit unit)
        {
            var value = (BitmapAspect)unit.GetValue(path);

            return CreateSendCommand(number, value);
        }

        public static string CreateSendCommand(int number, BitmapAspect value)
        {
            // The all-bitmaps form sends only the first entry, so the result is
            // "@SBT,number,aspect" with no bitmap number field.
            var BitmapAspect_1 = value[0];

            return string.Join(",",
                "@SBT", number,
                BitmapAspect_1);
        }


        #endregion

        #region 個別のビットマップの表示先
        public static string Create(string path, int output, int bitmapNumber, ProductModelUnit unit)
        {
            var value = (BitmapAspect)unit.GetValue(path);

            return CreateSendCommand(output, bitmapNumber, value);
        }

        public static string CreateSendCommand(int output, int bitmapNumber, BitmapAspect value)
        {
            // bitmapNumber is 1-based, so bitmapNumber 3 reads value[2] and gives
            // "@SBT,output,3,aspect". A bitmapNumber of 0 would ask for index -1.
            var bitmapAspect = value[bitmapNumber - 1];
            return string.Join(",", "@SBT", output, bitmapNumber, bitmapAspect);
        }

        #endregion

        public static string CreateGetCommand()
        {
            return "@GBT";
        }
        public static string CreateGetCommand(int number)
        {
            return string.Join(",", "@GBT", number);
        }

    }
}

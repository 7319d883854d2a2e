/*
 * Builds the set and query strings for a window's frame color. Create reads the value at the given
 * path, casts it to RGBColor and passes it, with the number, to CreateSetCommand. The query exists
 * only in a numbered form.
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// WindowFrameColorCommandクラス。
    /// </summary>
    public static class WindowFrameColorCommand
    {
        #region 基本関数

        #region WindowFrameColorで利用できるコマンド作成関数

        /// <summary>
        /// WindowFrameColorを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            var type = unit.GetValue(path);

            // The stored value must allow a cast to RGBColor.
            var rgbColor = (RGBColor)type;

            return CreateSetCommand(number, rgbColor);
        }
        /// <summary>
        /// WindowFrameColorコマンドを作成します。
        /// </summary>
        /// <param name="number"></param>
        /// <param name="frameColor"></param>
        /// <returns></returns>
        public static string CreateSetCommand(int number, RGBColor frameColor)
        {
            // The parts follow the number in red, green, blue order, so number 2 with 255, 255,
            // 255 gives "@SFC,2,255,255,255".
            return string.Join(",",
                               "@SFC",
                               number,
                               frameColor.Red,
                               frameColor.Green,
                               frameColor.Blue);
        }
        /// <summary>
        /// GFCコマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(int number)
        {
            // Number 2 gives "@GFC,2".
            return string.Join(",", "@GFC", number);
        }

        #endregion // WindowFrameColorで利用できるコマンド作成関数

        #endregion // 基本関数
    }
}

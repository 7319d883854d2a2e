/*
 * Builds the set and query strings for a window's background color. Create reads the value at the
 * given path, casts it to RGBColor and passes it, with the number, to CreateSetCommand, which
 * writes the three color parts as separate fields. The query exists only in a numbered form.
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// WindowBackgroundColorCommandクラス。
    /// </summary>
    public static class WindowBackgroundColorCommand
    {
        #region 基本関数

        #region WindowBackgroundColorで利用できるコマンド作成関数

        /// <summary>
        /// WindowBackgroundColorを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            var color = unit.GetValue(path);

            // The stored value must allow a cast to RGBColor.
            var rgbColor = (RGBColor)color;

            return CreateSetCommand(number, rgbColor);
        }
        /// <summary>
        /// WindowBackgroundColorを作成します。
        /// </summary>
        /// <param name="number"></param>
        /// <param name="backgroundColor"></param>
        /// <returns></returns>
        public static string CreateSetCommand(
            int number,
            RGBColor backgroundColor)
        {
            // The parts follow the number in red, green, blue order, so number 1 with 0, 0, 255
            // gives "@SEB,1,0,0,255".
            return string.Join(",",
                           "@SEB",
                           number,
                           backgroundColor.Red,
                           backgroundColor.Green,
                           backgroundColor.Blue);
        }
        /// <summary>
        /// GEBコマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(int number)
        {
            // Number 1 gives "@GEB,1".
            return string.Join(",", "@GEB", number);
        }

        #endregion // WindowBackgroundColorで利用できるコマンド作成関数

        #endregion // 基本関数
    }
}

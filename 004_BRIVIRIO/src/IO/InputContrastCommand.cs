/*
 * Builds the set and query strings for input contrast, which is held as an RGBColor with separate
 * red, green and blue parts. The Create that takes only a unit reads the entry that
 * BRIVIRIOAsidePath makes for InputTimingMenu.InputContrast with index 1, and writes the three
 * parts without a number. The path-based Create reads a path the caller chooses and goes through
 * the numbered CreateSetCommand. The query comes bare or numbered.
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// InputContrastCommandクラス。
    /// </summary>
    public static class InputContrastCommand
    {
        #region 基本関数

        #region InputContrastで利用できるコマンド作成関数

        /// <summary>
        /// Input Contrast設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(ProductModelUnit unit)
        {
            // The menu item and the index 1 are fixed, so only the product ID changes the entry
            // read.
            var path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, InputTimingMenu.InputContrast, 1);
            // The value is cast to RGBColor, not int, so the unit must store a color object at
            // this path.
            var rgbColor = (RGBColor)unit.GetValue(path);

            // The parts are written in red, green, blue order, so a color of 100, 90, 80 gives
            // "@SIC,100,90,80".
            return "@SIC," + rgbColor.Red + "," + rgbColor.Green + "," + rgbColor.Blue;
        }
        /// <summary>
        /// Input Contrast設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            // The value at path must allow a cast to RGBColor.
            var inputContrast = (RGBColor)unit.GetValue(path);

            return CreateSetCommand(number, inputContrast);
        }
        /// <summary>
        /// ContrastSetCommand コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSetCommand(RGBColor inputContrast)
        {
            return "@SIC," + inputContrast.Red + "," + inputContrast.Green + "," + inputContrast.Blue;
        }
        /// <summary>
        /// Input CONTRASTコマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSetCommand(int number, RGBColor inputContrast)
        {
            // Number 1 with 100, 90, 80 gives "@SIC,1,100,90,80", which is four values after the
            // prefix.
            return string.Join(",",
                               "@SIC",
                               number,
                               inputContrast.Red,
                               inputContrast.Green,
                               inputContrast.Blue);
        }
        /// <summary>
        /// Input CONTRAST取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(ProductModel model)
        {
            return "@GIC";
        }
        /// <summary>
        /// Input Contrast取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(int number)
        {
            // Number 1 gives "@GIC,1".
            return string.Join(",", "@GIC", number);
        }

        #endregion // InputContrastで利用できるコマンド作成関数

        #endregion // 基本関数
    }
}

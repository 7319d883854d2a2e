/*
 * Builds the set and query strings for input brightness. The Create that takes only a unit reads
 * the entry that BRIVIRIOAsidePath makes for InputTimingMenu.InputBrightness with index 1, and
 * writes it without a number. The path-based Create reads a path the caller chooses and goes
 * through the numbered CreateSetCommand. Both the set and the query exist in an unnumbered and a
 * numbered form.
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// InputBrightnessCommandクラス。
    /// </summary>
    public static class InputBrightnessCommand
    {
        #region 基本関数

        #region InputBrightnessで利用できるコマンド作成関数

        /// <summary>
        /// Input Brightness設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(ProductModelUnit unit)
        {
            // The menu item and the index 1 are fixed, so for a given product ID this always reads
            // the same entry.
            var path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, InputTimingMenu.InputBrightness, 1);
            var inputBrightness = (int)unit.GetValue(path);

            // String concatenation writes the int with its ToString, so 50 gives "@SIB,50".
            return "@SIB," + inputBrightness;
        }
        /// <summary>
        /// Input Brightness設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            // The value at path must allow a cast to int.
            var inputBrightness = (int)unit.GetValue(path);

            return CreateSetCommand(number, inputBrightness);
        }
        /// <summary>
        /// Brightnessコマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSetCommand(int inputBrightness)
        {
            return "@SIB," + inputBrightness;
        }
        /// <summary>
        /// BrightnessSetCommand コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSetCommand(int number, int inputBrightness)
        {
            // Number 1 with brightness 50 gives "@SIB,1,50".
            return string.Join(",", "@SIB", number, inputBrightness);
        }
        /// <summary>
        /// Input BRIGHTNESS取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(ProductModel model)
        {
            return "@GIB";
        }
        /// <summary>
        /// Input Brightness取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(int number)
        {
            // Number 1 gives "@GIB,1". The overload above returns the query with no number.
            return string.Join(",", "@GIB", number);
        }

        #endregion // InputBrightnessで利用できるコマンド作成関数

        #endregion // 基本関数
    }
}

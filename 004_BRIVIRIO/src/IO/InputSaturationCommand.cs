/*
 * Builds the set and query strings for input saturation. The Create that takes only a unit reads
 * the entry that BRIVIRIOAsidePath makes for InputTimingMenu.InputSaturation with index 1, and
 * writes it without a number. The path-based Create reads a path the caller chooses and goes
 * through the numbered CreateSetCommand. The set and the query each have an unnumbered and a
 * numbered form.
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// InputSaturationCommandクラス。
    /// </summary>
    public static class InputSaturationCommand
    {
        #region 基本関数

        #region InputSaturationで利用できるコマンド作成関数

        /// <summary>
        /// Input Saturation設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(ProductModelUnit unit)
        {
            // The menu item and the index are fixed, so for a given product ID the same entry is
            // read each time.
            var path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, InputTimingMenu.InputSaturation, 1);
            var inputSaturation = (int)unit.GetValue(path);

            // A stored value of 60 gives "@SSR,60".
            return "@SSR," + inputSaturation;
        }
        /// <summary>
        /// Input Saturation設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            // The value at path must allow a cast to int.
            var inputSaturation = (int)unit.GetValue(path);

            return CreateSetCommand(number, inputSaturation);
        }
        /// <summary>
        /// SaturationSetCommand コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSetCommand(int inputSaturation)
        {
            return "@SSR," + inputSaturation;
        }
        /// <summary>
        /// SaturationSetCommand コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSetCommand(int number, int inputSaturation)
        {
            // Number 1 with saturation 60 gives "@SSR,1,60".
            return string.Join(",", "@SSR", number, inputSaturation);
        }
        /// <summary>
        /// Input SATURATION取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(ProductModel model)
        {
            return "@GSR";
        }
        /// <summary>
        /// Input Saturation取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(int numer)
        {
            // Number 1 gives "@GSR,1". The overload above returns the query with no number.
            return string.Join(",", "@GSR", numer);
        }

        #endregion // InputSaturationで利用できるコマンド作成関数

        #endregion // 基本関数
    }
}

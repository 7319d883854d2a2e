/*
 * Builds the set and query strings for input sharpness. The Create that takes only a unit reads
 * the entry that BRIVIRIOAsidePath makes for InputTimingMenu.InputSharpness with index 1, and
 * writes it without a number. The path-based Create writes the numbered string itself rather than
 * calling CreateSetCommand. The set and the query each come in an unnumbered and a numbered form.
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// InputSharpnessCommandクラス。
    /// </summary>
    public static class InputSharpnessCommand
    {
        #region 基本関数

        #region InputSharpnessで利用できるコマンド作成関数

        /// <summary>
        /// Input Sharpness設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(ProductModelUnit unit)
        {
            // The menu item and the index 1 are fixed, so only the product ID changes the entry
            // read.
            var path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, InputTimingMenu.InputSharpness, 1);
            var inputSharpness = (int)unit.GetValue(path);

            // A stored value of 4 gives "@SFL,4".
            return "@SFL," + inputSharpness;
        }
        /// <summary>
        /// Input Sharpness設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            // The value at path must allow a cast to int.
            var inputSharpness = (int)unit.GetValue(path);

            // This produces the same string as CreateSetCommand(number, inputSharpness), so a
            // change to the field layout has to be made in both places.
            return string.Join(",", "@SFL", number, inputSharpness);
        }
        /// <summary>
        /// SHARPNESSコマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSetCommand(int inputSharpness)
        {
            return "@SFL," + inputSharpness;
        }
        /// <summary>
        /// SharpnessSetCommand コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSetCommand(int number, int inputSharpness)
        {
            // Number 1 with sharpness 4 gives "@SFL,1,4".
            return string.Join(",", "@SFL", number, inputSharpness);
        }
        /// <summary>
        /// Input SHARPNESS取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(ProductModel model)
        {
            return "@GFL";
        }
        /// <summary>
        /// Input Sharpness取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(int number)
        {
            // Number 1 gives "@GFL,1".
            return string.Join(",", "@GFL", number);
        }

        #endregion // InputSharpnessで利用できるコマンド作成関数

        #endregion // 基本関数
    }
}

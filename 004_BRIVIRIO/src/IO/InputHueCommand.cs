/*
 * Builds the set and query strings for input hue. The Create that takes only a unit reads the
 * entry that BRIVIRIOAsidePath makes for InputTimingMenu.InputHue with index 1, and writes it
 * without a number. The path-based Create reads a path the caller chooses and goes through the
 * numbered CreateSetCommand. The set and the query each come in an unnumbered and a numbered form.
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// InputHueCommandクラス。
    /// </summary>
    public static class InputHueCommand
    {
        #region 基本関数

        #region InputHueで利用できるコマンド作成関数

        /// <summary>
        /// Input Hue設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(ProductModelUnit unit)
        {
            // The menu item and the index 1 are fixed, so only the unit's product ID changes the
            // entry read.
            var path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, InputTimingMenu.InputHue, 1);
            var inputHue = (int)unit.GetValue(path);

            // A stored value of 10 gives "@SHU,10".
            return "@SHU," + inputHue;
        }
        /// <summary>
        /// Input Hue設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            // The value at path must allow a cast to int.
            var inputHue = (int)unit.GetValue(path);

            return CreateSetCommand(number, inputHue);
        }
        /// <summary>
        /// Hue Inputコマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSetCommand(int inputHue)
        {
            return "@SHU," + inputHue;
        }
        /// <summary>
        /// HueSetCommand コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSetCommand(int number, int inputHue)
        {
            // Number 2 with hue 10 gives "@SHU,2,10".
            return string.Join(",", "@SHU", number, inputHue);
        }
        /// <summary>
        /// Input HUE取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(ProductModel model)
        {
            return "@GHU";
        }
        /// <summary>
        /// Input Hue取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(int number)
        {
            // Number 2 gives "@GHU,2".
            return string.Join(",", "@GHU", number);
        }

        #endregion // InputHueで利用できるコマンド作成関数

        #endregion // 基本関数
    }
}

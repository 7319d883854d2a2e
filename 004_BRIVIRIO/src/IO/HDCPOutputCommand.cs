/*
 * Builds the set and query strings for the output HDCP mode. The Create that takes only a unit
 * reads the entry that BRIVIRIOAsidePath makes for OutputSettingMenu.OutputHDCPMode with index 1,
 * and writes it without a number. The path-based Create reads a path the caller chooses and goes
 * through the numbered CreateSendCommand. The query comes both bare and numbered.
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// HDCPOutputCommandクラス。
    /// </summary>
    public static class HDCPOutputCommand
    {
        #region 基本関数

        #region HDCPOutputで利用できるコマンド作成関数

        /// <summary>
        /// HDCPOutput設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(ProductModelUnit unit)
        {
            // The menu item and the index 1 are fixed, so only the unit's product ID changes which
            // entry is read.
            var path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, OutputSettingMenu.OutputHDCPMode, 1);
            var value = (int)unit.GetValue(path);

            // A stored value of 2 gives "@SEN,2".
            return "@SEN," + value.ToString();
        }
        /// <summary>
        /// HDCPOutput設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            // The value at path must allow a cast to int.
            var value = (int)unit.GetValue(path);

            return CreateSendCommand(number, value);
        }
        /// <summary>
        /// HDCPOutput設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSendCommand(int value)
        {
            return "@SEN," + value.ToString();
        }
        /// <summary>
        /// HDCPOutput設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSendCommand(int number, int value)
        {
            // Number 3 with value 2 gives "@SEN,3,2".
            return string.Join(",", "@SEN", number, value);
        }

        /// <summary>
        /// HDCPOutput取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(ProductModel model)
        {
            return "@GEN";
        }
        public static string CreateGetCommand(int number)
        {
            return string.Join(",", "@GEN", number);
        }

        #endregion // HDCPOutputで利用できるコマンド作成関数

        #endregion 　// 基本関数
    }
}

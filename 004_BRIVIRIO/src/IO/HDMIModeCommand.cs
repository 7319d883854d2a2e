/*
 * Builds the set and query strings for the output HDMI mode. The Create that takes only a unit
 * reads the entry that BRIVIRIOAsidePath makes for OutputSettingMenu.OutputHDMIMode with index 1,
 * and writes it without a number. The path-based Create reads a path the caller chooses and goes
 * through the numbered CreateSendCommand. The query is the bare form only.
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// HDMIModeCommandクラス。
    /// </summary>
    public static class HDMIModeCommand
    {
        #region 基本関数

        #region HDMIModeで利用できるコマンド作成関数

        /// <summary>
        /// HDMI Mode設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(ProductModelUnit unit)
        {
            // The menu item and the index are fixed, so the entry read depends only on the unit's
            // product ID.
            var path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, OutputSettingMenu.OutputHDMIMode, 1);
            var value = (int)unit.GetValue(path);

            // A stored value of 1 gives "@SHM,1".
            return "@SHM," + value.ToString();
        }
        /// <summary>
        /// HDMI Mode設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            // The value at path must allow a cast to int.
            var value = (int)unit.GetValue(path);

            return CreateSendCommand(number, value);
        }

        /// <summary>
        /// HDMI Mode設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSendCommand(int value)
        {
            return "@SHM," + value.ToString();
        }
        /// <summary>
        /// HDMI Mode設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSendCommand(int number, int value)
        {
            // Number 2 with value 1 gives "@SHM,2,1", while the one-argument overload gives
            // "@SHM,1".
            return string.Join(",", "@SHM", number, value);
        }

        /// <summary>
        /// HDMI Mode取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(ProductModel model)
        {
            return "@GHM";
        }

        #endregion // HDMIModeで利用できるコマンド作成関数

        #endregion 　// 基本関数
    }
}

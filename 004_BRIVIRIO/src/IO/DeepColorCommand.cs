/*
 * Builds the set and query strings for the deep color output setting. The Create that takes only a
 * unit reads the entry that BRIVIRIOAsidePath builds for OutputSettingMenu.DeepColorOutput with
 * index 1, and writes that value without a number. The path-based Create reads a path the caller
 * chooses and adds the number through CreateSendCommand. The query is always the bare form.
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// DeepColorCommandクラス。
    /// </summary>
    public static class DeepColorCommand
    {
        #region 基本関数

        #region DeepColorで利用できるコマンド作成関数

        /// <summary>
        /// DeepColor設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(ProductModelUnit unit)
        {
            // The menu item and the index 1 are fixed, so the entry read depends only on the
            // unit's product ID.
            var path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, OutputSettingMenu.DeepColorOutput, 1);
            var value = (int)unit.GetValue(path);

            // A stored value of 1 gives "@SDC,1".
            return "@SDC," + value.ToString();
        }
        /// <summary>
        /// DeepColor設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            // The value at path must allow a cast to int.
            var value = (int)unit.GetValue(path);

            return CreateSendCommand(number, value);
        }
        /// <summary>
        /// DeepColor設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSendCommand(int value)
        {
            return "@SDC," + value.ToString();
        }
        /// <summary>
        /// DeepColor設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSendCommand(int number, int value)
        {
            // Number 2 with value 1 gives "@SDC,2,1", while the one-argument overload gives
            // "@SDC,1".
            return string.Join(",", "@SDC", number, value);
        }

        /// <summary>
        /// DeepColor取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(ProductModel model)
        {
            return "@GDC";
        }

        #endregion // DeepColorで利用できるコマンド作成関数

        #endregion 　// 基本関数
    }
}

/*
 * Builds the set and query strings for the hot plug off mask setting. The Create that takes only a
 * unit reads the entry that BRIVIRIOAsidePath makes for OutputSettingMenu.HotPlugOffMask with
 * index 1, and writes it without a number. The path-based Create reads a path the caller chooses
 * and goes through the numbered CreateSendCommand. The query is the bare form only.
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// HotPlugOffMaskCommandクラス。
    /// </summary>
    public static class HotPlugOffMaskCommand
    {
        #region 基本関数

        #region HotPlugOffMaskで利用できるコマンド作成関数

        /// <summary>
        /// HotPlugOffMask設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(ProductModelUnit unit)
        {
            // The menu item and the index 1 are fixed, so the entry depends only on the unit's
            // product ID.
            var path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, OutputSettingMenu.HotPlugOffMask, 1);
            var value = (int)unit.GetValue(path);

            // A stored value of 0 gives "@SMK,0".
            return "@SMK," + value.ToString();
        }
        /// <summary>
        /// HotPlugOffMask設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            // The value at path must allow a cast to int.
            var value = (int)unit.GetValue(path);

            return CreateSendCommand(number, value);
        }
        /// <summary>
        /// HotPlugOffMask設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSendCommand(int value)
        {
            return "@SMK," + value.ToString();
        }
        /// <summary>
        /// HotPlugOffMask設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSendCommand(int number, int value)
        {
            // Number 4 with value 1 gives "@SMK,4,1", while the one-argument overload gives
            // "@SMK,1".
            return string.Join(",", "@SMK", number, value);
        }

        /// <summary>
        /// HotPlugOffMask取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(ProductModel model)
        {
            return "@GMK";
        }

        #endregion // HotPlugOffMaskで利用できるコマンド作成関数

        #endregion 　// 基本関数
    }
}

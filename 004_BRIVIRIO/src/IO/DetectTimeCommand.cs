/*
 * Builds the set and query strings for the detect time setting. The Create that takes only a unit
 * reads the entry that BRIVIRIOAsidePath builds for InputSettingMenu.InputVideoDetect with index
 * 1, and writes it without a number. The path-based Create reads a path the caller chooses and
 * goes through the numbered CreateSendCommand. The query is the bare form only.
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// DetectTimeCommandクラス。
    /// </summary>
    public static class DetectTimeCommand
    {
        #region 基本関数

        #region DetectTimeで利用できるコマンド作成関数

        /// <summary>
        /// DetectTime設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(ProductModelUnit unit)
        {
            // The menu item and the index 1 are fixed, so for a given product ID this form always
            // reads the same entry.
            var path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, InputSettingMenu.InputVideoDetect, 1);
            var value = (int)unit.GetValue(path);

            // A stored value of 5 gives "@SDT,5".
            return "@SDT," + value.ToString();
        }
        /// <summary>
        /// DetectTime設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            // The value at path must allow a cast to int.
            var value = (int)unit.GetValue(path);

            return CreateSendCommand(number, value);
        }
        /// <summary>
        /// DetectTime設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSendCommand(int value)
        {
            return "@SDT," + value.ToString();
        }
        /// <summary>
        /// DetectTime設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSendCommand(int number, int value)
        {
            // Number 1 with value 5 gives "@SDT,1,5", while the one-argument overload gives
            // "@SDT,5".
            return string.Join(",", "@SDT", number, value);
        }

        /// <summary>
        /// DetectTime取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(ProductModel model)
        {
            return "@GDT";
        }

        #endregion // DetectTimeで利用できるコマンド作成関数

        #endregion 　// 基本関数
    }
}

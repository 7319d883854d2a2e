/*
 * Builds the set and query strings for the input HDBaseT long reach mode. Create reads an int from
 * the unit at the given path and passes it, with the number, to CreateSendCommand, which joins the
 * fields with commas. CreateGetCommand returns the bare query.
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// InputHDBaseTLongReachModeCommandクラス。
    /// </summary>
    public static class InputHDBaseTLongReachModeCommand
    {
        #region 基本関数

        #region InputHDBaseTLongReachModeで利用できるコマンド作成関数

        /// <summary>
        /// InputHDBaseTLongReachMode設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            // The value at path must allow a cast to int.
            var value = (int)unit.GetValue(path);

            return CreateSendCommand(number, value);
        }
        /// <summary>
        /// InputHDBaseTLongReachMode設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSendCommand(int number, int value)
        {
            // Number 1 with value 1 gives "@SIA,1,1".
            return string.Join(",", "@SIA", number, value);
        }
        /// <summary>
        /// InputHDBaseTLongReachMode取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(ProductModel model)
        {
            return "@GIA";
        }

        #endregion // InputHDBaseTLongReachModeで利用できるコマンド作成関数

        #endregion 　// 基本関数
    }
}

/*
 * Builds the set and query strings for the HDCP retry setting. Create reads an int from the unit
 * at the given path and passes it with the number to CreateSendCommand. CreateGetCommand returns
 * the bare query.
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// HDCPRetryCommandクラス。
    /// </summary>
    public static class HDCPRetryCommand
    {
        #region 基本関数

        #region HDCPRetryで利用できるコマンド作成関数

        /// <summary>
        /// HDCPRetry設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            // The value at path must allow a cast to int.
            var value = (int)unit.GetValue(path);

            return CreateSendCommand(number, value);
        }
        /// <summary>
        /// HDCPRetry設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSendCommand(int number, int value)
        {
            // Number 1 with value 3 gives "@SHR,1,3".
            return string.Join(",", "@SHR", number, value);
        }
        /// <summary>
        /// HDCPRetry取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(ProductModel model)
        {
            return "@GHR";
        }

        #endregion // HDCPRetryで利用できるコマンド作成関数

        #endregion 　// 基本関数
    }
}

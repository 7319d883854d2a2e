/*
 * Builds the set and query strings for the CEC connection setting. Create reads an int from the
 * unit at the given path and delegates to CreateSendCommand. CreateSendCommand joins the prefix,
 * the number and the value with commas. CreateGetCommand returns the bare query.
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// CECConnectionCommandクラス。
    /// </summary>
    public static class CECConnectionCommand
    {
        #region 基本関数

        #region CECConnectionで利用できるコマンド作成関数

        /// <summary>
        /// CECConnection設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            // The value at path must allow a cast to int.
            var value = (int)unit.GetValue(path);

            return CreateSendCommand(number, value);
        }
        /// <summary>
        /// CECConnection設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSendCommand(int number, int value)
        {
            // Number 1 with value 0 gives "@SCE,1,0".
            return string.Join(",", "@SCE", number, value);
        }
        /// <summary>
        /// CECConnection取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(ProductModel model)
        {
            return "@GCE";
        }

        #endregion // CECConnectionで利用できるコマンド作成関数

        #endregion 　// 基本関数   
    }
}

/*
 * Builds the set and query strings for the input AD type setting. Create reads an int from the
 * unit at the given path and hands it, with the number, to CreateSendCommand. CreateGetCommand
 * returns the bare query.
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// InputADTypeCommandクラス。
    /// </summary>
    public static class InputADTypeCommand
    {
        #region 基本関数

        #region InputADTypeで利用できるコマンド作成関数

        /// <summary>
        /// InputADType設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            // The value at path must allow a cast to int.
            var value = (int)unit.GetValue(path);

            return CreateSendCommand(number, value);
        }
        /// <summary>
        /// InputADType設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSendCommand(int number, int value)
        {
            // Number 2 with value 0 gives "@SIN,2,0".
            return string.Join(",", "@SIN", number, value);
        }
        /// <summary>
        /// InputADType取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(ProductModel model)
        {
            return "@GIN";
        }

        #endregion // InputADTypeで利用できるコマンド作成関数

        #endregion 　// 基本関数
    }
}

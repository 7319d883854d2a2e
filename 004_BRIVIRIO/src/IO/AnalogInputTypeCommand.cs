/*
 * Builds the text commands that set and query the analog input type. Create reads a value from a
 * ProductModelUnit at the given path and passes it, with the number, to CreateSendCommand, which
 * joins the fields with commas. CreateGetCommand returns the bare query.
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// AnalogInputTypeCommandクラス。
    /// </summary>
    public static class AnalogInputTypeCommand
    {
        #region 基本関数

        #region AnalogInputTypeで利用できるコマンド作成関数

        /// <summary>
        /// AnalogInputType設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            // The value stored at path is cast straight to int, so the unit must hold a value at
            // that path that allows this cast.
            var value = (int)unit.GetValue(path);

            return CreateSendCommand(number, value);
        }
        /// <summary>
        /// AnalogInputType設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSendCommand(int number, int value)
        {
            // Number 2 with value 1 gives "@SAI,2,1".
            return string.Join(",", "@SAI", number, value);
        }
        /// <summary>
        /// AnalogInputType取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(ProductModel model)
        {
            return "@GAI";
        }

        #endregion // AnalogInputTypeで利用できるコマンド作成関数

        #endregion 　// 基本関数
    }
}

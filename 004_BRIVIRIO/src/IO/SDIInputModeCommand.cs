/*
 * Builds the set and query strings for the SDI input mode. Create reads an int from the unit at
 * the given path and passes it, with the number, to CreateSendCommand. The query comes bare or
 * numbered. The class is not static, but all of its members are static.
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// SDIInputModeCommandクラス。
    /// </summary>
    public class SDIInputModeCommand
    {
        #region 基本関数

        #region SDIInputModeで利用できるコマンド作成関数

        /// <summary>
        /// SDIInputMode設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            // The value at path must allow a cast to int.
            var value = (int)unit.GetValue(path);

            return CreateSendCommand(number, value);
        }
        /// <summary>
        /// SDIInputMode設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSendCommand(int number, int value)
        {
            // Number 1 with value 0 gives "@SIG,1,0".
            return string.Join(",", "@SIG", number, value);
        }
        /// <summary>
        /// SDIInputMode取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(ProductModel model)
        {
            return "@GIG";
        }
        public static string CreateGetCommand(int number)
        {
            return string.Join(",", "@GIG", number);
        }

        #endregion // SDIInputModeで利用できるコマンド作成関数

        #endregion // 基本関数
    }
}

/*
 * Builds the set and query strings for the SDI output mode. Create reads an int from the unit at
 * the given path and passes it, with the number, to CreateSendCommand. The query comes bare or
 * numbered. The class is not static, but all of its members are static.
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// SDIOutputModeCommandクラス。
    /// </summary>
    public class SDIOutputModeCommand
    {
        #region 基本関数

        #region SDIOutputModeで利用できるコマンド作成関数

        /// <summary>
        /// SDIOutputMode設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            // The value at path must allow a cast to int.
            var value = (int)unit.GetValue(path);

            return CreateSendCommand(number, value);
        }
        /// <summary>
        /// SDIOutputMode設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSendCommand(int number, int value)
        {
            // Number 1 with value 2 gives "@SOG,1,2".
            return string.Join(",", "@SOG", number, value);
        }
        /// <summary>
        /// SDIOutputMode取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(ProductModel model)
        {
            return "@GOG";
        }
        public static string CreateGetCommand(int number)
        {
            return string.Join(",", "@GOG", number);
        }

        #endregion // SDIOutputModeで利用できるコマンド作成関数

        #endregion // 基本関数
    }
}

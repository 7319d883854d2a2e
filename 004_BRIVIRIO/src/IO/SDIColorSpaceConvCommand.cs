/*
 * Builds the set and query strings for the SDI color space conversion setting. Create reads an int
 * from the unit at the given path and passes it, with the number, to CreateSendCommand. The query
 * comes bare or numbered. The class is not static, but all of its members are static.
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// SDIColorSpaceConvCommandクラス。
    /// </summary>
    public class SDIColorSpaceConvCommand
    {
        #region 基本関数

        #region SDIColorSpaceConvで利用できるコマンド作成関数

        /// <summary>
        /// SDIColorSpaceConv設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            // The value at path must allow a cast to int.
            var value = (int)unit.GetValue(path);

            return CreateSendCommand(number, value);
        }
        /// <summary>
        /// SDIColorSpaceConv設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSendCommand(int number, int value)
        {
            // Number 2 with value 1 gives "@SDF,2,1".
            return string.Join(",", "@SDF", number, value);
        }
        /// <summary>
        /// SDIColorSpaceConv取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(ProductModel model)
        {
            return "@GDF";
        }
        public static string CreateGetCommand(int number)
        {
            return string.Join(",", "@GDF", number);
        }

        #endregion // SDIColorSpaceConvで利用できるコマンド作成関数

        #endregion // 基本関数
    }
}

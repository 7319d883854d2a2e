/*
 * Builds the set and query strings for the horizontal display value. Create casts the value at a
 * given path of the unit to int and passes it, with the number, to CreateSetCommand. The query
 * comes bare or with a number. The class is not static, but all of its members are static.
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// HDisplayCommandクラス。
    /// </summary>
    public class HDisplayCommand
    {
        #region 基本関数

        #region HDisplayで利用できるコマンド作成関数

        /// <summary>
        /// Horizontal Display設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            // Whatever the unit stores at path must allow a cast to int.
            var horizontalDisplay
                = (int)unit.GetValue(path);

            return CreateSetCommand(number, horizontalDisplay);
        }
        /// <summary>
        /// Horizontal Display設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSetCommand(int number, int ｈDisplay)
        {
            // Number 1 with 1920 gives "@SHD,1,1920".
            return string.Join(",", "@SHD", number, ｈDisplay);
        }


        /// <summary>
        /// Horizontal Display取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(ProductModel model)
        {
            return "@GHD";
        }
        /// <summary>
        /// HDisplay取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(int number)
        {
            // Number 1 gives "@GHD,1".
            return string.Join(",", "@GHD", number);
        }

        #endregion // HDisplayで利用できるコマンド作成関数

        #endregion // 基本関数
    }
}

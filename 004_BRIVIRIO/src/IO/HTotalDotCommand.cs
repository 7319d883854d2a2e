/*
 * Builds the set and query strings for the horizontal total dot count. Create reads an int from
 * the unit at the given path and passes it, with the number, to CreateSetCommand. The query comes
 * bare or with the number. The class is not static, but all of its members are static.
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// HTotalDotCommandクラス。
    /// </summary>
    public class HTotalDotCommand
    {
        #region 基本関数

        #region HTotalDotで利用できるコマンド作成関数

        /// <summary>
        /// Horizontal Total Dot設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            // Whatever the unit stores at path must allow a cast to int.
            var horizontalTotalDot
                = (int)unit.GetValue(path);

            return CreateSetCommand(number, horizontalTotalDot);
        }
        /// <summary>
        /// Horizontal Total Dot設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSetCommand(int number, int ｈTotalDot)
        {
            // Number 1 with a total of 2200 gives "@SHT,1,2200".
            return string.Join(",", "@SHT", number, ｈTotalDot);
        }

        /// <summary>
        /// Horizontal Total Dot取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(ProductModel model)
        {
            return "@GHT";
        }
        /// <summary>
        /// HTotalDot取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(int number)
        {
            // Number 1 gives "@GHT,1".
            return string.Join(",", "@GHT", number);
        }

        #endregion // HTotalDot

        #endregion // 基本関数
    }
}

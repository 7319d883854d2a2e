/*
 * Builds the set and query strings for the horizontal start position. Create reads an int from the
 * unit at the given path and passes it, with the number, to CreateSetCommand. The query is
 * available both bare and with a number appended. The class is not static, but all of its members
 * are static.
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// HStartPositionCommandクラス。
    /// </summary>
    public class HStartPositionCommand
    {
        #region 基本関数

        #region HStartPositionで利用できるコマンド作成関数

        /// <summary>
        /// Horizontal Start Position設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            // Whatever the unit stores at path must allow a cast to int.
            var horizontalStartPosition
                = (int)unit.GetValue(path);

            return CreateSetCommand(number, horizontalStartPosition);
        }
        /// <summary>
        /// Horizontal Start Position設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSetCommand(int number, int ｈStartPosition)
        {
            // Number 2 with start position 40 gives "@SHS,2,40".
            return string.Join(",", "@SHS", number, ｈStartPosition);
        }

        /// <summary>
        /// Horizontal Start Position取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(ProductModel model)
        {
            return "@GHS";
        }
        /// <summary>
        /// HStartPosition取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(int number)
        {
            // Number 2 gives "@GHS,2".
            return string.Join(",", "@GHS", number);
        }

        #endregion // HStartPositionで利用できるコマンド作成関数

        #endregion // 基本関数
    }
}

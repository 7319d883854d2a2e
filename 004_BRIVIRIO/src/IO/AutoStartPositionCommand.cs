/*
 * Builds the set and query command strings for the auto start position. Create casts the value at
 * a given path of a ProductModelUnit to int and passes it, with the number, to CreateSetCommand.
 * The query comes either bare or with the number appended. The class is not static, but all of its
 * members are static.
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// AutoStartPositionCommandクラス。
    /// </summary>
    public class AutoStartPositionCommand
    {
        #region 基本関数

        #region AutoStartPositionで利用できるコマンド作成関数

        /// <summary>
        /// Auto Start Position設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            // Whatever the unit stores at path must allow a cast to int.
            var autoStartPosition = (int)unit.GetValue(path);

            return CreateSetCommand(number, autoStartPosition);
        }
        /// <summary>
        /// Auto Start Position設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSetCommand(int number, int autoStartPosition)
        {
            // Number 1 with position 0 gives "@SIS,1,0".
            return string.Join(",", "@SIS", number, autoStartPosition);
        }

        /// <summary>
        /// Auto Start Position取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(ProductModel model)
        {
            return "@GIS";
        }
        /// <summary>
        /// AutoStartPosition取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(int number)
        {
            // Number 2 gives "@GIS,2".
            return string.Join(",", "@GIS", number);
        }

        #endregion // AutoStartPositionで利用できるコマンド作成関数

        #endregion // 基本関数
    }
}

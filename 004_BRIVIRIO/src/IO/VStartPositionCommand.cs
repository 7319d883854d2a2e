/*
 * Builds the set and query strings for the vertical start position. Create reads an int from the
 * unit at the given path and passes it, with the number, to CreateSetCommand. The query comes bare
 * or with a number. The class is not static, but all of its members are static.
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// VStartPositionCommandクラス。
    /// </summary>
    public class VStartPositionCommand
    {
        #region 基本関数

        #region VStartPositionで利用できるコマンド作成関数

        /// <summary>
        /// Vertical Start Position設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            // Whatever the unit stores at path must allow a cast to int.
            var verticalStartPosition
                = (int)unit.GetValue(path);
            return CreateSetCommand(number, verticalStartPosition);
        }
        /// <summary>
        /// Vertical Start Position設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSetCommand(int number, int vStartPosition)
        {
            // Number 2 with start position 30 gives "@SVS,2,30".
            return string.Join(",", "@SVS", number, vStartPosition);
        }

        /// <summary>
        /// Vertical Start Position取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(ProductModel model)
        {
            return "@GVS";
        }
        /// <summary>
        /// VStartPosition取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(int number)
        {
            // Number 2 gives "@GVS,2".
            return string.Join(",", "@GVS", number);
        }

        #endregion // VStartPosition

        #endregion // 基本関数
    }
}

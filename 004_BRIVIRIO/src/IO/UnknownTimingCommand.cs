/*
 * Builds the set and query strings for the unknown timing setting. Create takes a path but no
 * number. It casts the stored value to int and hands it to CreateSetCommand, which writes the
 * value with no number field. The query is the bare form only.
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// UnknownTimingCommandクラス。
    /// </summary>
    public class UnknownTimingCommand
    {
        #region 基本関数

        #region UnknownTimingで利用できるコマンド作成関数

        /// <summary>
        /// Unknown Timing設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path, ProductModelUnit unit)
        {
            // The value at path must allow a cast to int.
            return CreateSetCommand((int)unit.GetValue(path));
        }
        /// <summary>
        /// Unknown Timing設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSetCommand(int unknownTiming)
        {
            // Only the prefix and the value are joined, so 2 gives "@SIS,2".
            return string.Join(",", "@SIS", unknownTiming);
        }

        /// <summary>
        /// Unknown Timing取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(ProductModel model)
        {
            return "@GSM";
        }

        #endregion // UnknownTimingで利用できるコマンド作成関数

        #endregion // 基本関数
    }
}

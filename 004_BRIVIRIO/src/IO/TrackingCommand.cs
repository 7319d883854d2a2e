/*
 * Builds the set and query strings for the tracking value. Create reads an int from the unit at
 * the given path and passes it, with the number, to CreateSetCommand. The query comes bare or
 * numbered. The class is not static, but all of its members are static.
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// TrackingCommandクラス。
    /// </summary>
    public class TrackingCommand
    {
        #region 基本関数

        #region Trackingで利用できるコマンド作成関数

        /// <summary>
        /// Tracking設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            // Whatever the unit stores at path must allow a cast to int.
            var timing = (int)unit.GetValue(path);

            return CreateSetCommand(number, timing);
        }
        /// <summary>
        /// Tracking設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSetCommand(int number, int unknownTiming)
        {
            // Number 1 with value 5 gives "@STK,1,5".
            return string.Join(",", "@STK", number, unknownTiming);
        }

        /// <summary>
        /// Tracking取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(ProductModel model)
        {
            return "@GTK";
        }
        /// <summary>
        /// Tracking取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(int number)
        {
            // Number 1 gives "@GTK,1".
            return string.Join(",", "@GTK", number);
        }

        #endregion // Trackingで利用できるコマンド作成関数

        #endregion // 基本関数
    }
}

/*
 * Builds the set and query strings for the overlay text position. Create reads the value at the
 * given path of the unit, casts it to int and passes it, with the number, to CreateSetCommand. The
 * query exists only in a numbered form.
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// OverlayTextPositionCommandクラス。
    /// </summary>
    public static class OverlayTextPositionCommand
    {
        #region 基本関数

        #region OverlayTextPositionで利用できるコマンド作成関数

        /// <summary>
        /// OverlayTextPositionを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            var type = unit.GetValue(path);

            // The value is read as it comes back from GetValue and only then cast, so the unit
            // must store something at this path that allows a cast to int.
            var position = (int)type;

            return CreateSetCommand(number, position);
        }
        /// <summary>
        /// OverlayTextPositionコマンドを作成します。
        /// </summary>
        /// <param name="number"></param>
        /// <param name="position"></param>
        /// <returns></returns>
        public static string CreateSetCommand(int number, int position)
        {
            // Number 1 with position 2 gives "@STO,1,2".
            return string.Join(",", "@STO", number, position);
        }
        /// <summary>
        /// GTOを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(int number)
        {
            // Number 1 gives "@GTO,1".
            return string.Join(",", "@GTO", number);
        }

        #endregion // OverlayTextPositionで利用できるコマンド作成関数

        #endregion // 基本関数
    }
}

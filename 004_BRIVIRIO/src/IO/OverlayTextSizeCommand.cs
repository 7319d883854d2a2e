/*
 * Builds the set and query strings for the overlay text size. Create reads the value at the given
 * path, casts it to int and passes it, with the number, to CreateSetCommand. The query exists only
 * in a numbered form.
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// OverlayTextSizeCommandクラス。
    /// </summary>
    public static class OverlayTextSizeCommand
    {
        #region 基本関数

        #region OverlayTextSizeで利用できるコマンド作成関数

        /// <summary>
        /// OverlayTextSizeを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            var type = unit.GetValue(path);

            // The stored value must allow a cast to int.
            var size = (int)type;

            return CreateSetCommand(number, size);
        }
        /// <summary>
        /// OverlayTextSizeコマンドを作成します。
        /// </summary>
        /// <param name="number"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        public static string CreateSetCommand(int number, int size)
        {
            // Number 1 with size 3 gives "@STS,1,3".
            return string.Join(",", "@STS", number, size);
        }
        /// <summary>
        /// GTSコマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(int number)
        {
            // Number 1 gives "@GTS,1".
            return string.Join(",", "@GTS", number);
        }

        #endregion // OverlayTextSizeで利用できるコマンド作成関数

        #endregion // 基本関数
    }
}

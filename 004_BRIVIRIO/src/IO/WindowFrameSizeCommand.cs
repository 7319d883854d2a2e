/*
 * Builds the set and query strings for a window's frame size. Create reads the value at the given
 * path, casts it to int and passes it, with the number, to CreateSetCommand. The query exists only
 * in a numbered form.
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// WindowFrameSizeCommandクラス。
    /// </summary>
    public static class WindowFrameSizeCommand
    {
        #region 基本関数

        #region WindowFrameSizeで利用できるコマンド作成関数

        /// <summary>
        /// WindowFrameSizeを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            var type = unit.GetValue(path);

            // The stored value must allow a cast to int.
            var frameSize = (int)type;

            return CreateSetCommand(number, frameSize);
        }
        /// <summary>
        /// WindowFrameSizeコマンドを作成します。
        /// </summary>
        /// <param name="number"></param>
        /// <param name="frameSize"></param>
        /// <returns></returns>
        public static string CreateSetCommand(int number, int frameSize)
        {
            // Number 1 with frame size 4 gives "@SFW,1,4".
            return string.Join(",", "@SFW", number, frameSize);
        }
        /// <summary>
        /// GFWコマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(int number)
        {
            // Number 1 gives "@GFW,1".
            return string.Join(",", "@GFW", number);
        }

        #endregion // WindowFrameSizeで利用できるコマンド作成関数

        #endregion // 基本関数
    }
}

/*
 * Builds the set and query strings that carry a window's size and position together in one
 * command. Create reads a size from one path and a position from another, then passes both, with
 * the number, to CreateSetCommand. The query exists only in a numbered form.
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// WindowPositionAndSizeCommandクラス。
    /// </summary>
    public static class WindowPositionAndSizeCommand
    {
        #region 基本関数

        #region WindowPositionAndSizeで利用できるコマンド作成関数

        /// <summary>
        /// WindowPositionAndSizeを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path1, string path2, int number, ProductModelUnit unit)
        {
            // The value at path1 becomes the VideoSize and the value at path2 the VideoPosition,
            // so callers must pass the paths in that order.
            var size = unit.GetValue(path1);
            var position = unit.GetValue(path2);

            // Both values must allow these casts.
            var videoSize = (VideoSize)size;
            var videoPosition = (VideoPosition)position;

            return CreateSetCommand(number, videoSize, videoPosition);
        }
        /// <summary>
        /// WindowPositionAndSizeコマンドを作成します。
        /// </summary>
        /// <param name="number"></param>
        /// <param name="size"></param>
        /// <param name="position"></param>
        /// <returns></returns>
        public static string CreateSetCommand(
            int number,
            VideoSize size,
            VideoPosition position)
        {
            // Size goes before position, so number 2 with size 960 by 540 at 960, 0 gives
            // "@SOP,2,960,540,960,0".
            return string.Join(",",
                           "@SOP",
                           number,
                           size.Horizontal,
                           size.Vertical,
                           position.Horizontal,
                           position.Vertical);
        }
        /// <summary>
        /// GOPコマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(int number)
        {
            // Number 2 gives "@GOP,2".
            return string.Join(",", "@GOP", number);
        }

        #endregion // WindowPositionAndSizeで利用できるコマンド作成関数

        #endregion // 基本関数
    }
}

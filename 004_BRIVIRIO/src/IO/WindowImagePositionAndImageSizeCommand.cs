/*
 * Builds the set and query strings that carry a window's image size and image position together in
 * one command. Create reads a size from one path and a position from another, then passes both,
 * with the number, to CreateSetCommand. The query exists only in a numbered form.
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// WindowImagePositionAndImageSizeCommandクラス。
    /// </summary>
    public static class WindowImagePositionAndImageSizeCommand
    {
        #region 基本関数

        #region WindowImagePositionAndImageSizeで利用できるコマンド作成関数

        /// <summary>
        /// WindowImagePositionAndImageSizeを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path1, string path2, int number, ProductModelUnit unit)
        {
            // The two paths are not interchangeable, because the value at path1 is cast to
            // VideoSize and the value at path2 to VideoPosition.
            var size = unit.GetValue(path1);
            var position = unit.GetValue(path2);

            // Both values must allow these casts, or the conversion throws before any string is
            // built.
            var videoSize = (VideoSize)size;
            var videoPosition = (VideoPosition)position;

            return CreateSetCommand(number, videoSize, videoPosition);
        }
        /// <summary>
        /// WindowImagePositionAndImageSizeコマンドを作成します。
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
            // Size goes before position in the fields, so number 1 with size 1920 by 1080 at 0, 0
            // gives "@SQP,1,1920,1080,0,0".
            return string.Join(",",
                           "@SQP",
                           number,
                           size.Horizontal,
                           size.Vertical,
                           position.Horizontal,
                           position.Vertical);
        }
        /// <summary>
        /// GQPコマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(int number)
        {
            // Number 1 gives "@GQP,1".
            return string.Join(",", "@GQP", number);
        }

        #endregion // WindowImagePositionAndImageSizeで利用できるコマンド作成関数

        #endregion // 基本関数
    }
}

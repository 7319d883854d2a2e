/*
 * Builds the set and query strings for the input size, which is held as a VideoSize with
 * horizontal and vertical parts. The Create that takes only a unit reads the entry that
 * BRIVIRIOAsidePath makes for InputTimingMenu.InputSize with index 1, and writes both parts
 * without a number. The path-based Create reads a path the caller chooses and goes through the
 * numbered CreateSetCommand. The set and the query each come unnumbered and numbered.
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// SizeInputCommandクラス。
    /// </summary>
    public static class SizeInputCommand
    {
        #region 基本関数

        #region SizeInputで利用できるコマンド作成関数
        /// <summary>
        /// Input Size設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(ProductModelUnit unit)
        {
            // The menu item and the index are fixed, so only the unit's product ID changes the
            // entry read.
            var path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, InputTimingMenu.InputSize, 1);
            // The value is cast to VideoSize, so the unit must store a size object at this path.
            var inputSize = (VideoSize)unit.GetValue(path);

            // Horizontal comes before vertical, so 1920 by 1080 gives "@SSI,1920,1080".
            return "@SSI," + inputSize.Horizontal + "," + inputSize.Vertical;
        }
        /// <summary>
        /// Input Size設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            // The value at path must allow a cast to VideoSize.
            var inputSize = (VideoSize)unit.GetValue(path);

            return CreateSetCommand(number, inputSize);
        }
        /// <summary>
        /// Size Input設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSetCommand(VideoSize inputSize)
        {
            return "@SSI," + inputSize.Horizontal + "," + inputSize.Vertical;
        }
        /// <summary>
        /// Size Input設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSetCommand(int number, VideoSize inputSize)
        {
            // Number 1 with 1920 by 1080 gives "@SSI,1,1920,1080".
            return string.Join(",", "@SSI", number, inputSize.Horizontal, inputSize.Vertical);
        }
        /// <summary>
        /// Input SIZE取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(ProductModel model)
        {
            return "@GSI";
        }
        /// <summary>
        /// Input Size取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(int number)
        {
            // Number 1 gives "@GSI,1".
            return string.Join(",", "@GSI", number);
        }

        #endregion

        #endregion // 基本関数
    }
}

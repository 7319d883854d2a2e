/*
 * Builds the set and query strings for the input position, which is held as a VideoPosition with
 * horizontal and vertical parts. The Create that takes only a unit reads the entry that
 * BRIVIRIOAsidePath makes for InputTimingMenu.InputPosition with index 1, and writes both parts
 * without a number. The path-based Create reads a path the caller chooses and goes through the
 * numbered CreateSetCommand. The set and the query each come in an unnumbered and a numbered form.
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// PositionInputCommandクラス。
    /// </summary>
    public static class PositionInputCommand
    {
        #region 基本関数

        #region PositionInputで利用できるコマンド作成関数
        /// <summary>
        /// Input Position設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(ProductModelUnit unit)
        {
            // The menu item and the index 1 are fixed, so for a given product ID this form reads
            // the same entry each time.
            var path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, InputTimingMenu.InputPosition, 1);
            // The value is cast to VideoPosition, so the unit must store a position object at this
            // path.
            var inputPosition = (VideoPosition)unit.GetValue(path);

            // Horizontal comes before vertical, so a position of 10, 20 gives "@SPI,10,20".
            return "@SPI," + inputPosition.Horizontal + "," + inputPosition.Vertical;
        }
        /// <summary>
        /// Input Position設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            // The value at path must allow a cast to VideoPosition.
            var inputPosition = (VideoPosition)unit.GetValue(path);

            return CreateSetCommand(number, inputPosition);
        }
        /// <summary>
        /// Position Input設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSetCommand(VideoPosition inputPosition)
        {
            return "@SPI," + inputPosition.Horizontal + "," + inputPosition.Vertical;
        }
        /// <summary>
        /// Position Input設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSetCommand(int number, VideoPosition inputPosition)
        {
            // Number 1 with position 10, 20 gives "@SPI,1,10,20".
            return string.Join(",", "@SPI", number, inputPosition.Horizontal, inputPosition.Vertical);
        }
        /// <summary>
        /// Input POSITION取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(ProductModel model)
        {
            return "@GPI";
        }
        /// <summary>
        /// Input Position取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(int number)
        {
            // Number 1 gives "@GPI,1".
            return string.Join(",", "@GPI", number);
        }

        #endregion // PositionInputで利用できるコマンド作成関数

        #endregion // 基本関数
    }
}

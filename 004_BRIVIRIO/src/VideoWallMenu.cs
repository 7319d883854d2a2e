/*
 * Lists the video wall menu kinds and turns them into ID strings and paths. ToID maps a member to
 * its display string. Both ToPath overloads join the product ID, the video wall category ID and
 * that string through BRIVIRIOAsidePath.CreatePath, and the second overload adds a number as a
 * fourth segment.
 */
namespace BRIVIRIO
{
    /// <summary>
    /// ビデオウォールメニューの種類
    /// </summary>
    public enum VideoWallMenu
    {
        /// <summary>
        /// ビデオウォールのタイプ
        /// </summary>
        VideoWallType,

        /// <summary>
        /// ビデオウォール上の座標
        /// </summary>
        VideoWallPosition,

        /// <summary>
        /// 外部同期モード
        /// </summary>
        ExternalSync,

        /// <summary>
        /// 入力映像の表示エリア
        /// </summary>
        VideoPosition,

        /// <summary>
        /// 入力映像の表示サイズ
        /// </summary>
        VideoSize,

        /// <summary>
        /// アナログ入力
        /// </summary>
        Analog_UC,
    }

    /// <summary>
    /// VideoWallMenuの拡張メソッドクラス
    /// </summary>
    public static class VideoWallMenuExtension
    {
        #region 文字列

        /// <summary>
        /// VideoWallMenuの文字列を表す。
        /// </summary>
        /// <param name="menu">メニュー。</param>
        /// <returns>文字列。</returns>
        public static string ToID(this VideoWallMenu menu)
        {
            // Starting from string.Empty means that a member with no case, such as Analog_UC,
            // yields an empty ID instead of throwing.
            var result = string.Empty;
            switch (menu)
            {
                case VideoWallMenu.VideoWallType:
                    result = "Video Wall Type";
                    break;
                case VideoWallMenu.VideoWallPosition:
                    result = "Video Wall Position";
                    break;
                case VideoWallMenu.ExternalSync:
                    result = "External Sync";
                    break;
                case VideoWallMenu.VideoPosition:
                    result = "Video Position";
                    break;
                case VideoWallMenu.VideoSize:
                    result = "Video Size";
                    break;
            }
            return result;
        }

        /// <summary>
        /// VideoWallMenuの文字列を表す。
        /// </summary>
        /// <param name="menu">メニュー。</param>
        /// <param name="productID">製品ID。</param>
        /// <returns>文字列。</returns>
        public static string ToPath(this VideoWallMenu menu, string productID)
        {
            // The segments are passed in the order product, category, menu. The category ID always
            // comes from ProductModelMenu.VideoWall, so every path built here shares that second
            // segment.
            return BRIVIRIOAsidePath.CreatePath(new string[]
            {
                productID,
                ProductModelMenu.VideoWall.ToID(),
                menu.ToID(),
            });
        }

        /// <summary>
        /// VideoWallMenuの文字列を表す。
        /// </summary>
        /// <param name="menu">メニュー。</param>
        /// <param name="productID">製品ID。</param>
        /// <param name="number">映像No。</param>
        /// <returns>文字列。</returns>
        public static string ToPath(this VideoWallMenu menu, string productID, int number)
        {
            // This uses the same three segments plus the number as a fourth, formatted with
            // int.ToString; for example, number 2 appends the segment 2.
            return BRIVIRIOAsidePath.CreatePath(new string[]
            {
                productID,
                ProductModelMenu.VideoWall.ToID(),
                menu.ToID(),
                number.ToString()
            });
        }
        #endregion
    }
}

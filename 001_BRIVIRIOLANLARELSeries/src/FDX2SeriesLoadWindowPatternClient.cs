/*
 * Reads a product's multi-view window settings back from the unit, one setting key per method, for
 * the four windows that follow an output number. The constructor builds a query creator over the
 * stored product and copies the first unit's version string. That version alone decides, through
 * IsMultiViewBoardUsed, whether any query is sent. Each getter asks the query creator for a query
 * by a comma-joined section and key name, then calls UpdateValueFromUnit with the product ID and
 * either the output or the window number. GetStatusFromUnit chains the getters and stops at the
 * first false.
 */
using System.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// FDX2シリーズの初期化パターンのクライアント
    /// </summary>
    internal class FDX2SeriesLoadWindowPatternClient
    {
        /// <summary>
        /// プロダクトID
        /// </summary>
        private string ProductID { get; set; }

        /// <summary>
        /// プロダクトのバージョン
        /// </summary>
        private string Version { get; set; } = "1.00";

        /// <summary>
        /// 格納したプロダクトとの設定問い合わせ生成を作成するクラス
        /// </summary>
        private ProductModelSettingQueryCreator QueryCreator { get; set; }

        /// <summary>
        /// プロパティを設定する
        /// </summary>
        /// <param name="fDX2SeriesObject">格納したプロダクト</param>
        /// <param name="productID">プロダクトID</param>
        public FDX2SeriesLoadWindowPatternClient(FDX2SeriesObject fDX2SeriesObject, string productID)
        {
            // ProductID is passed unchanged to every UpdateValueFromUnit call, so it must name the
            // product that the unit queries are meant for.
            ProductID = productID;
            // The query creator is built once here and shared by every getter, and each getter
            // looks up its own query by key.
            QueryCreator = new ProductModelSettingQueryCreator(fDX2SeriesObject);
            // First throws InvalidOperationException when ProductModelUnits is empty, so the
            // product must hold at least one unit. Only the first unit's version is used, and it
            // replaces the "1.00" default.
            Version = fDX2SeriesObject.ProductModelUnits.First().Version;
        }

        /// <summary>
        /// ユニットからステータスを取得する
        /// </summary>
        /// <param name="output">出力チャンネル</param>
        /// <returns>ステータスを取得できた場合はtrue、そうでない場合はfalse</returns>
        public bool GetStatusFromUnit(int output)
        {
            // The loop runs four times, from output to output + 3 inclusive: the output's four
            // windows, for output 1 windows 1 to 4.
            for (int windowNumber = output; windowNumber <= output + 3; windowNumber++)
            {
                // MultiViewBoardArrKをバージョンアップしたため微調整を行っている
                if (!GetResolution(output))
                {
                    // A false from any step returns at once. The remaining settings of this window
                    // and all later windows are left unread, and the caller cannot tell which step
                    // failed.
                    return false;
                }

                // MultiViewBoardArrKをバージョンアップしたため微調整を行っている
                if (!GetBackgroundColor(output))
                {
                    return false;
                }

                // From here the settings are per window and take windowNumber, while the two calls
                // above take the output number and run again with the same value on each of the
                // four passes.
                if (!GetWindowPositionAndSize(windowNumber))
                {
                    return false;
                }

                if (!GetWindowImagePositionAndSize(windowNumber))
                {
                    return false;
                }

                if (!GetWindowBackgrounColor(windowNumber))
                {
                    return false;
                }

                if (!GetWindowPriority(windowNumber))
                {
                    return false;
                }

                if (!GetWindowVideoSwitchingEffect(windowNumber))
                {
                    return false;
                }

                if (!GetWindowEnable(windowNumber))
                {
                    return false;
                }

                if (!GetOverlayTextPosition(windowNumber))
                {
                    return false;
                }

                if (!GetOverlayTextSize(windowNumber))
                {
                    return false;
                }

                if (!GetBorderSize(windowNumber))
                {
                    return false;
                }

                if (!GetBorderColor(windowNumber))
                {
                    return false;
                }
            }

            // Reached only when all four passes succeed. That includes the case where the
            // multi-view board is not used and every getter returns true without a query.
            return true;
        }

        /// <summary>
        /// 解像度を取得する
        /// </summary>
        /// <param name="output">出力</param>
        /// <returns>解像度を取得できた場合はtrue、そうでない場合はfalse</returns>
        public bool GetResolution(int output)
        {
            // Below the version threshold nothing is sent and true is reported, so callers see
            // success without any value being updated.
            if (!IsMultiViewBoardUsed())
            {
                return true;
            }

            // The key joins the settings section and the item with a comma, and the output number
            // selects which output's resolution the unit is asked for.
            return QueryCreator.GetQuery("OUTPUT_IMAGE,RESOLUTION").UpdateValueFromUnit(ProductID, output);
        }

        /// <summary>
        /// 背景色を取得する
        /// </summary>
        /// <param name="output">出力</param>
        /// <returns>背景色を取得できた場合はtrue、そうでない場合はfalse</returns>
        public bool GetBackgroundColor(int output)
        {
            if (!IsMultiViewBoardUsed())
            {
                return true;
            }

            // This uses the OUTPUT_IMAGE section like GetResolution, so both output-level reads
            // take the output number, not a window number.
            return QueryCreator.GetQuery("OUTPUT_IMAGE,BACKGROUND_COLOR").UpdateValueFromUnit(ProductID, output);
        }

        /// <summary>
        /// ウィンドウの位置とサイズを取得する
        /// </summary>
        /// <param name="windowNumber">ウィンドウ番号</param>
        /// <returns>ウィンドウの位置とサイズを取得できた場合はtrue、そうでない場合はfalse</returns>
        public bool GetWindowPositionAndSize(int windowNumber)
        {
            if (!IsMultiViewBoardUsed())
            {
                return true;
            }

            // Window-level keys use the MULTI_WINDOW section and are indexed by window number
            // rather than by output.
            return QueryCreator.GetQuery("MULTI_WINDOW,WINDOW_SIZE").UpdateValueFromUnit(ProductID, windowNumber);
        }

        /// <summary>
        /// ウィンドウの画像の位置とサイズを取得する
        /// </summary>
        /// <param name="windowNumber">ウィンドウ番号</param>
        /// <returns>ウィンドウの画像の位置とサイズを取得できた場合はtrue、そうでない場合はfalse</returns>
        public bool GetWindowImagePositionAndSize(int windowNumber)
        {
            if (!IsMultiViewBoardUsed())
            {
                return true;
            }

            return QueryCreator.GetQuery("MULTI_WINDOW,IMAGE_SIZE").UpdateValueFromUnit(ProductID, windowNumber);
        }

        /// <summary>
        /// ウィンドウの背景色を取得する
        /// </summary>
        /// <param name="windowNumber">ウィンドウ番号</param>
        /// <returns>ウィンドウの背景色を取得できた場合はtrue、そうでない場合はfalse</returns>
        public bool GetWindowBackgrounColor(int windowNumber)
        {
            if (!IsMultiViewBoardUsed())
            {
                return true;
            }

            return QueryCreator.GetQuery("MULTI_WINDOW,BACKGROUND_COLOR").UpdateValueFromUnit(ProductID, windowNumber);
        }

        /// <summary>
        /// ウィンドウのプライオリティを取得する
        /// </summary>
        /// <param name="windowNumber">ウィンドウ番号</param>
        /// <returns>ウィンドウのプライオリティを取得できた場合はtrue、そうでない場合はfalse</returns>
        public bool GetWindowPriority(int windowNumber)
        {
            if (!IsMultiViewBoardUsed())
            {
                return true;
            }

            return QueryCreator.GetQuery("MULTI_WINDOW,WINDOW_PRIORITY").UpdateValueFromUnit(ProductID, windowNumber);
        }

        /// <summary>
        /// ウィンドウのビデオスイッチングエフェクトを取得する
        /// </summary>
        /// <param name="windowNumber">ウィンドウ番号</param>
        /// <returns>ビデオスイッチングエフェクトを取得できた場合はtrue、そうでない場合はfalse</returns>
        public bool GetWindowVideoSwitchingEffect(int windowNumber)
        {
            if (!IsMultiViewBoardUsed())
            {
                return true;
            }

            return QueryCreator.GetQuery("MULTI_WINDOW,VIDEO_SWITCHING_EFFECT").UpdateValueFromUnit(ProductID, windowNumber);
        }

        /// <summary>
        /// ウィンドウのイネーブルを取得する
        /// </summary>
        /// <param name="windowNumber">ウィンドウ番号</param>
        /// <returns>ウィンドウのイネーブルを取得できた場合はtrue、そうでない場合はfalse</returns>
        public bool GetWindowEnable(int windowNumber)
        {
            if (!IsMultiViewBoardUsed())
            {
                return true;
            }

            return QueryCreator.GetQuery("MULTI_WINDOW,WINDOW_ENABLE").UpdateValueFromUnit(ProductID, windowNumber);
        }

        /// <summary>
        /// オーバーレイテキストの位置を取得する
        /// </summary>
        /// <param name="windowNumber">ウィンドウ番号</param>
        /// <returns>オーバーレイテキストの位置を取得できた場合はtrue、そうでない場合はfalse</returns>
        public bool GetOverlayTextPosition(int windowNumber)
        {
            if (!IsMultiViewBoardUsed())
            {
                return true;
            }

            return QueryCreator.GetQuery("MULTI_WINDOW,OVERLAY_TEXT_POSITION").UpdateValueFromUnit(ProductID, windowNumber);
        }

        /// <summary>
        /// オーバーレイテキストのサイズを取得する
        /// </summary>
        /// <param name="windowNumber">ウィンドウ番号</param>
        /// <returns>オーバーレイテキストのサイズを取得できた場合はtrue、そうでない場合はfalse</returns>
        public bool GetOverlayTextSize(int windowNumber)
        {
            if (!IsMultiViewBoardUsed())
            {
                return true;
            }

            return QueryCreator.GetQuery("MULTI_WINDOW,OVERLAY_TEXT_SIZE").UpdateValueFromUnit(ProductID, windowNumber);
        }

        /// <summary>
        /// ボーダーのサイズを取得する
        /// </summary>
        /// <param name="windowNumber">ウィンドウ番号</param>
        /// <returns>ボーダーのサイズを取得できた場合はtrue、そうでない場合はfalse</returns>
        public bool GetBorderSize(int windowNumber)
        {
            if (!IsMultiViewBoardUsed())
            {
                return true;
            }

            return QueryCreator.GetQuery("MULTI_WINDOW,BORDER_SIZE").UpdateValueFromUnit(ProductID, windowNumber);
        }

        /// <summary>
        /// ボーダーの色を取得する
        /// </summary>
        /// <param name="windowNumber">ウィンドウ番号</param>
        /// <returns>ボーダーの色を取得できた場合はtrue、そうでない場合はfalse</returns>
        public bool GetBorderColor(int windowNumber)
        {
            if (!IsMultiViewBoardUsed())
            {
                return true;
            }

            return QueryCreator.GetQuery("MULTI_WINDOW,BORDER_COLOR").UpdateValueFromUnit(ProductID, windowNumber);
        }

        /// <summary>
        /// FDX-2シリーズのソフトバージョンがMultiViewBoardArrKを使ったものかどうかを返す
        /// </summary>
        /// <returns>MultiViewBoardArrKを使用している場合はtrue、そうでない場合はfalse</returns>
        private bool IsMultiViewBoardUsed()
        {
            // Only a converted version strictly greater than 1.03 counts, so a version that
            // converts to exactly 1.03 takes the no-query path in every getter. The result depends
            // on how VersionHelper.ConvertValue turns the version string into a number.
            return 1.03 < VersionHelper.ConvertValue(Version);
        }
    }
}

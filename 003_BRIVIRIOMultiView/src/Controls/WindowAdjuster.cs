/*
 * Snaps a video window to the grid cells of the combined video. The window's position and size
 * come from the settings query. Cell borders are derived from the picture box's combined-video
 * resolution and GridH/GridV. The left and top edges snap back to the start of the cell they lie
 * in, and the right and bottom edges snap forward to the end of theirs. When the snapped rectangle
 * differs from the settings, the new values go through the updater and the picture box is redrawn;
 * a window with any edge outside the borders is left alone.
 */
using System;
using System.Windows.Forms;

namespace BRIVIRIO.MultiView.Controls
{
    /// <summary>
    /// ウインドウの位置とサイズをグリッドの境界に合わせる機能
    /// </summary>
    public class WindowAdjuster
    {
        private CombinationVideoGrid CombinationVideoGrid { get; set; }
        private IWindowSettingUpdater Updater { get; set; }
        private IMultiViewSettingQuery Query { get; set; }
        
        public WindowAdjuster(CombinationVideoGrid initCombinationVideoGrid, IWindowSettingUpdater initUpdater, IMultiViewSettingQuery initQuery)
        {
            this.CombinationVideoGrid = initCombinationVideoGrid;
            this.Updater = initUpdater;
            this.Query = initQuery;
        }

        /// <summary>
        /// ブロックの境界であわせるメソッド。
        /// PictureBoxの移動、サイズ変更を行います。
        /// </summary>
        public void AdjustSizeToBorder(WindowPictureBox windowPictureBox)
        {
            // The flag is filled in by reference, and the picture box redraws only when a value
            // was actually sent.
            bool isUpated = false;
            ifNeedSendInputPositionAndSizeToUnit(windowPictureBox, ref isUpated);
            if (isUpated){
                 windowPictureBox.UpdateDisplay();
            }
        }

        /// <summary>
        /// グリッドの境界で吸着。吸着後の値が変わったらユニットのInput情報を更新
        /// </summary>
        public void ifNeedSendInputPositionAndSizeToUnit(WindowPictureBox windowPictureBox, ref bool isUpated)
        {
            // The flag is reset first, so a caller sees false when the window is outside the
            // video.
            isUpated = false;
            //枠外だったら何もしない
            if (!IsInVideoRectangle(windowPictureBox))
            {
                return;
            }
            //設定値取得
            int hWindowPosition = GetWindowHPosition(windowPictureBox.WindowNumber);
            int vWindowPosition = GetWindowVPosition(windowPictureBox.WindowNumber);
            int width = GetWindowWidth(windowPictureBox.WindowNumber);
            int height = GetWindowHeight(windowPictureBox.WindowNumber);
            //吸着後の値取得
            tagRect currentWindowVideoRectangle = GetVideoWindowRectangle(windowPictureBox);
            //値に変更があったら、ユニットのInput情報を更新
            if (hWindowPosition != currentWindowVideoRectangle.Left || vWindowPosition != currentWindowVideoRectangle.Top)
            {
                // Position and size are compared and sent separately, so only the part that
                // changed is sent. For example, on 1920×1080 with a 2×2 grid, a window at 100,600
                // sized 700×300 becomes 0,540 sized 960×540.
                Updater.UpdateOutputPosition(windowPictureBox.WindowNumber, (int)currentWindowVideoRectangle.Left, (int)currentWindowVideoRectangle.Top);
                isUpated = true;
            }
            // The size check runs even after a position update, so one call can send both.
            if (width != currentWindowVideoRectangle.Width || height != currentWindowVideoRectangle.Height)
            {
                Updater.UpdateOutputSize(windowPictureBox.WindowNumber, (int)currentWindowVideoRectangle.Width, (int)currentWindowVideoRectangle.Height);
                isUpated = true;
            }
        }
        
        /// <summary>
        /// MultiViewの枠内ならTrue
        /// </summary>
        public bool IsInVideoRectangle(WindowPictureBox windowPictureBox)
        {
            //LeftIndex
            if (GetLeftBorderIndex(windowPictureBox) < 0) return false;
            //TophIndex
            if (GetTopBorderIndex(windowPictureBox) < 0) return false;
            //WidthIndex
            if (GetWidthBorderIndex(windowPictureBox) < 0) return false;
            //HeightIndex
            if (GetHeightBorderIndex(windowPictureBox) < 0) return false;
            // This is reached only when all four border indexes are found. For example, a start at
            // or past the full resolution, or an end beyond it, returns false.
            return true;
        }

        /// <summary>
        /// Get
        /// </summary>
        private int GetVideoHorizontalStartPosition(int windowNumber)
        {
           // The start position is the window's position as stored in the settings.
           return GetWindowHPosition(windowNumber);
        }
        private int GetVideoHorizontalEndPosition(int windowNumber)
        {
            // The end position is position plus width, the first pixel past the window.
            return GetWindowHPosition(windowNumber) + GetWindowWidth(windowNumber);
        }
        private int GetVideoVerticalStartPosition(int windowNumber)
        {
            return GetWindowVPosition(windowNumber);
        }
        private int GetVideoVerticalEndPosition(int windowNumber)
        {
            return GetWindowVPosition(windowNumber) + GetWindowHeight(windowNumber);
        }

        /// <summary>
        /// 境界に合わせた映像ウインドウの矩形を取得
        /// </summary>
        private tagRect GetVideoWindowRectangle(WindowPictureBox windowPictureBox)
        {
            // Each int result is widened into the 64-bit rectangle. All four values recompute the
            // border arrays and indexes from the query.
            Int64 left = GetLeft(windowPictureBox);
            Int64 top = GetTop(windowPictureBox);
            Int64 width = GetWidth(windowPictureBox);
            Int64 height = GetHeight(windowPictureBox);
            return new tagRect(left, top, width, height);
        }
        private int GetHeight(WindowPictureBox windowPictureBox)
        {
            // The height is the border that closes the end cell minus the snapped top. In the 2×2
            // example, this is 1080 − 540 = 540.
            return (GetVideoWindowToBorderHeights(windowPictureBox)[GetHeightBorderIndex(windowPictureBox) + 1] - GetTop(windowPictureBox));
        }
        private int GetWidth(WindowPictureBox windowPictureBox)
        {
            // The width is the border that closes the end cell minus the snapped left, so the
            // right edge lands on a border.
            return GetVideoWindowToBorderWidths(windowPictureBox)[GetWidthBorderIndex(windowPictureBox) + 1] - GetLeft(windowPictureBox);
        }

        private int GetLeft(WindowPictureBox windowPictureBox)
        {
            // The left edge is the cell width times the index, which equals the border array entry
            // for any index below GridH.
            return GetVideoWindowPixel(windowPictureBox).H * GetLeftBorderIndex(windowPictureBox);
        }

        private int GetTop(WindowPictureBox windowPictureBox)
        {
            return GetVideoWindowPixel(windowPictureBox).V * GetTopBorderIndex(windowPictureBox);
        }

        /// <summary>
        /// 垂直方向インデックス
        /// </summary>
        private int GetHeightBorderIndex(WindowPictureBox windowPictureBox)
        {
            // This searches for the row whose range contains the bottom edge. The loop runs
            // upward, so an end exactly on a border picks the upper cell.
            int endPosition = GetVideoVerticalEndPosition(windowPictureBox.WindowNumber);
            //映像高の境界値
            int[] windowVideoToBorderHeights = GetVideoWindowToBorderHeights(windowPictureBox);
            for (int v = 0; v <= this.CombinationVideoGrid.GridV - 1; v++)
            {
                //次の境界以下だったらインデックス値返却
                int BorderBaseIndex = windowVideoToBorderHeights[v];
                // Both bounds are inclusive here, so an end of 0 still maps to row 0, and an end
                // past the full height returns -1.
                if (BorderBaseIndex <= endPosition && endPosition <= windowVideoToBorderHeights[v + 1])
                {
                    return v;
                }
            }
            return -1; //画面外
        }

        /// <summary>
        /// //水平方向インデックス（０～）
        /// </summary>
        private int GetWidthBorderIndex(WindowPictureBox windowPictureBox)
        {
            // This searches for the column whose range contains the right edge.
            int endPosition = GetVideoHorizontalEndPosition(windowPictureBox.WindowNumber);
            //映像幅の境界値
            int[] windowVideoToBorderWidths = GetVideoWindowToBorderWidths(windowPictureBox);
            //ビデオ側の位置が境界のどこにあるか
            for (int h = 0; h <= this.CombinationVideoGrid.GridH - 1; h++)
            {
                //次の境界以下だったらインデックス値返却
                int BorderBaseIndex = windowVideoToBorderWidths[h];
                // The lower bound is strict, so an end exactly on a border belongs to the cell
                // before it, and an end of 0 returns -1.
                if (BorderBaseIndex < endPosition && endPosition <= windowVideoToBorderWidths[h + 1])
                {
                    return h;
                }
            }
            return -1; //画面外
        }
        
        /// <summary>
        /// 水平方向インデックス（０～）
        /// </summary>
        private int GetLeftBorderIndex(WindowPictureBox windowPictureBox)
        {
            // This searches for the column whose range contains the left edge.
            int startPosition = GetVideoHorizontalStartPosition(windowPictureBox.WindowNumber);
            //映像幅の境界値
            int[] windowVideoToBorderWidths = GetVideoWindowToBorderWidths(windowPictureBox);
            //ビデオ側の位置が境界のどこにあるか
            for (int h = 0; h <= this.CombinationVideoGrid.GridH - 1; h++)
            {
                //次の境界より小さかったらインデックス値返却
                int BorderBaseIndex = windowVideoToBorderWidths[h];
                // The lower bound is inclusive and the upper bound strict, so a start on a border
                // belongs to the cell it opens. A negative start, or one at or past the full
                // width, returns -1.
                if (BorderBaseIndex <= startPosition && startPosition < windowVideoToBorderWidths[h + 1])
                {
                    return h;
                }
            }
            return -1; //画面外
        }

        /// <summary>
        /// 垂直方向インデックス（０～）
        /// </summary>
        private int GetTopBorderIndex(WindowPictureBox windowPictureBox)
        {
            // This works like the left index, but uses the row borders and the vertical start.
            int startPosition = GetVideoVerticalStartPosition(windowPictureBox.WindowNumber);
            //映像高の境界値
            int[] windowVideoHeights = GetVideoWindowToBorderHeights(windowPictureBox);
            //ビデオ側の位置が境界のどこにあるか
            for (int v = 0; v <= this.CombinationVideoGrid.GridV - 1; v++)
            {
                //次の境界より小さかったらインデックス値返却
                int BorderBaseIndex = windowVideoHeights[v];
                // A start on a border opens that row, and a start equal to the full height returns
                // -1.
                if (BorderBaseIndex <= startPosition && startPosition < windowVideoHeights[v + 1])
                {
                    return v;
                }
            }
            return -1; //画面外
        }

        /// <summary>
        /// ビデオの境界BorderPixelの値
        /// </summary>
        private int[] GetVideoWindowToBorderHeights(WindowPictureBox windowPictureBox)
        {
            tagHV vWindowPixel = GetVideoWindowPixel(windowPictureBox);
            //v境界（0も含む）
            int[] v = new int[this.CombinationVideoGrid.GridV + 1];
            for (int i = 0; i <= this.CombinationVideoGrid.GridV - 1; i++)
            {
                v[i] = vWindowPixel.V * i;
            }
            // The last border is the full height, not GridV times the cell height, so the last row
            // also takes the remainder. For example, 1080 over 7 rows gives a cell height of 154,
            // with a last row 156 pixels tall.
            v[this.CombinationVideoGrid.GridV] = windowPictureBox.ConbinationVideoVerticalPixel;
            return v;
        }

        /// <summary>
        /// ビデオの境界BorderPixelの値
        /// </summary>
        private int[] GetVideoWindowToBorderWidths(WindowPictureBox windowPictureBox)
        {
            tagHV vWindowPixel = GetVideoWindowPixel(windowPictureBox);

            //h境界（0も含む）
            int[] h = new int[this.CombinationVideoGrid.GridH + 1];
            for (int i = 0; i <= this.CombinationVideoGrid.GridH - 1; i++)
            {
                h[i] = vWindowPixel.H * i;
            }
            // The last border is the full width, so the remainder pixels from the integer division
            // fall in the last column.
            h[this.CombinationVideoGrid.GridH] = windowPictureBox.ConbinationVideoHorizontalPixel;
            return h;
        }

        /// <summary>
        /// 映像のグリッド1区画のピクセル数を取得
        /// </summary>
        private tagHV GetVideoWindowPixel(WindowPictureBox windowPictureBox)
        {
            tagHV vWindowPixel = new tagHV();
            // Integer division gives the cell size, so 1920 over 3 columns gives 640. A GridH or
            // GridV of zero throws.
            vWindowPixel.H = windowPictureBox.ConbinationVideoHorizontalPixel / this.CombinationVideoGrid.GridH;
            vWindowPixel.V = windowPictureBox.ConbinationVideoVerticalPixel / this.CombinationVideoGrid.GridV;
            return vWindowPixel;
        }

        private int GetWindowHPosition(int windowNumber){
            // Each call asks the settings query again, so an index calculation always reads the
            // stored values as they are at that moment.
            return Query.GetWindowHPosition(windowNumber);
        }
        private int GetWindowVPosition(int windowNumber){
            return Query.GetWindowVPosition(windowNumber);
        }
        private int GetWindowHeight(int windowNumber){
            return Query.GetWindowHeight(windowNumber);
        }
        private int GetWindowWidth(int windowNumber){
            return Query.GetWindowWidth(windowNumber);
        }

    }
}

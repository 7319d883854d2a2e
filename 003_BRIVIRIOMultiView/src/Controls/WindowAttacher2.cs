/*
 * Snaps a window picture box to the division lines of a combination video grid and sends the
 * resulting position to the unit. AttachPositionToBorder runs four passes in a fixed order:
 * top-left, top-right, bottom-left, bottom-right. Each pass compares the box's current edges, in
 * video pixels, against the grid lines within a tolerance, and may overwrite an x/y pair passed by
 * ref, so a later matching pass wins. Line positions come from dividing the combined video size by
 * GridH and GridV, and window sizes come from the settings query.
 */
using System;

namespace BRIVIRIO.MultiView.Controls
{
    public class WindowAttacher2
    {
        private CombinationVideoGrid CombinationVideoGrid { get; set; }
        private CombinationVideoFrontPanel2 CombinationVideoFrontPanel { get; set; }
        /// <summary>
        /// Receives the final snapped position of each window through UpdateOutputPosition.
        /// </summary>
        private IWindowSettingUpdater Updater { get; set; }
        /// <summary>
        /// Supplies window widths and heights and the settings the tolerance converter is built
        /// from.
        /// </summary>
        private IMultiViewSettingQuery Query { get; set; }
        public WindowAttacher2(CombinationVideoGrid initCombinationVideoGrid, CombinationVideoFrontPanel2 initCombinationVideoFrontPanel, IWindowSettingUpdater initUpdater, IMultiViewSettingQuery initQuery)
        {
            this.CombinationVideoGrid = initCombinationVideoGrid;
            this.CombinationVideoFrontPanel = initCombinationVideoFrontPanel;
            this.Updater = initUpdater;
            this.Query = initQuery;
        }

        /// <summary>
        /// Returns true when snapping moved the window, so the caller can redraw. The position is
        /// sent to the unit whether or not it moved.
        /// </summary>
        public bool AttachPositionToBorder(WindowPictureBox windowPictureBox)
        {
            var needRedrawWindow = ifNeedSendInputPositionAndSizeToUnit(windowPictureBox);
            return needRedrawWindow;
        }

        private bool ifNeedSendInputPositionAndSizeToUnit(WindowPictureBox windowPictureBox)
        {
            // The starting position is kept to detect, after all passes, whether anything moved.
            var attachedX = windowPictureBox.LeftInVideoPixel;
            var attachedY = windowPictureBox.TopInVideoPixel;

            var x = windowPictureBox.LeftInVideoPixel;
            var y = windowPictureBox.TopInVideoPixel;

            // Each pass reads the box's own edges, not the x and y from earlier passes, so passes
            // don't chain. When two passes match on the same axis, the later one's value stands.
            // For example, a box whose left and right edges are both near lines ends with x from
            // the right-edge pass.
            AttachWindowByTopLeft(windowPictureBox, ref x, ref y);
            Console.WriteLine("Attach_TopLeft-x:" + x.ToString() + "y:" + y.ToString());
            AttachWindowByTopRight(windowPictureBox, ref x, ref y);
            Console.WriteLine("Attach_TopRight-x:" + x.ToString() + "y:" + y.ToString());
            AttachWindowByBottomLeft(windowPictureBox, ref x, ref y);
            Console.WriteLine("Attach_BottomLeft-x:" + x.ToString() + "y:" + y.ToString());
            AttachWindowByBottomRight(windowPictureBox, ref x, ref y);
            Console.WriteLine("Attach_BottomRight-x:" + x.ToString() + "y:" + y.ToString());

            UpdatePositionToUnit(windowPictureBox.WindowNumber, x, y);

            return !(((x == attachedX) && (y == attachedY)));
        }


        private void AttachWindowByTopLeft(WindowPictureBox windowPictureBox, ref int x, ref int y)
        {
            var widths = GetVideoWindowToBorderWidths(windowPictureBox);
            var heights = GetVideoWindowToBorderHeights(windowPictureBox);

            var attachWidth = CalculateAttachWidthInVideoPixel(windowPictureBox);
            // The lower bound is strict: a left edge exactly on a line or left of it is not moved,
            // and only an edge up to attachWidth past a line snaps back. Example: with lines at 0,
            // 640, 1280 and 1920 and attachWidth 20, a left edge of 650 gives x = 640.
            for (var i = 0; i <= this.CombinationVideoGrid.GridH; i++)
            {
                if ((widths[i] < windowPictureBox.LeftInVideoPixel) &
                    (windowPictureBox.LeftInVideoPixel <= widths[i] + attachWidth))
                {
                    x = widths[i];
                    // Tells the box which of the GridH lines its left edge attached to.
                    windowPictureBox.AttachFromLeftToHorizontalDivisionLine(i, this.CombinationVideoGrid.GridH);
                    break;
                }
            }

            // This loop has no break, so if the tolerance ranges of neighbouring lines overlap,
            // the highest matching index sets y.
            for (var i = 0; i <= this.CombinationVideoGrid.GridV; i++)
            {
                if ((heights[i] < windowPictureBox.TopInVideoPixel) &
                    (windowPictureBox.TopInVideoPixel <= heights[i] + attachWidth))
                {
                    y = heights[i];
                    windowPictureBox.AttachFromTopToVerticalDivisionLine(i, this.CombinationVideoGrid.GridV);
                }
            }
        }

        private void AttachWindowByTopRight(WindowPictureBox windowPictureBox, ref int x, ref int y)
        {
            var widths = GetVideoWindowToBorderWidths(windowPictureBox);
            var heights = GetVideoWindowToBorderHeights(windowPictureBox);

            var attachWidth = CalculateAttachWidthInVideoPixel(windowPictureBox);

            // x is the left edge, so placing the right edge on a line means subtracting the window
            // width.
            var windowWidth = GetWindowWidth(windowPictureBox.WindowNumber);

            for (var i = 0; i <= this.CombinationVideoGrid.GridH - 1; i++)
            {
                if ((widths[i + 1] - attachWidth < windowPictureBox.RightInVideoPixel) &
                        (windowPictureBox.RightInVideoPixel <= widths[i + 1]))
                {
                    x = (widths[i + 1] - windowWidth);
                    windowPictureBox.AttachFromRightToHorizontalDivisionLine(i + 1, this.CombinationVideoGrid.GridH);
                    break;
                }
            }

            for (var i = 0; i <= this.CombinationVideoGrid.GridV; i++)
            {
                if ((heights[i] < windowPictureBox.TopInVideoPixel) &
                        (windowPictureBox.TopInVideoPixel <= heights[i] + attachWidth))
                {
                    y = heights[i];
                    windowPictureBox.AttachFromTopToVerticalDivisionLine(i, this.CombinationVideoGrid.GridV);
                }
            }
        }

        private void AttachWindowByBottomLeft(WindowPictureBox windowPictureBox, ref int x, ref int y)
        {
            var widths = GetVideoWindowToBorderWidths(windowPictureBox);
            var heights = GetVideoWindowToBorderHeights(windowPictureBox);

            var attachWidth = CalculateAttachWidthInVideoPixel(windowPictureBox);

            // y is the top edge, so placing the bottom edge on a line means subtracting the window
            // height.
            var windowHeight = GetWindowHeight(windowPictureBox.WindowNumber);

            for (var i = 0; i <= this.CombinationVideoGrid.GridH; i++)
            {
                if ((widths[i] < windowPictureBox.LeftInVideoPixel) &
                        (windowPictureBox.LeftInVideoPixel <= widths[i] + attachWidth))
                {
                    x = widths[i];
                    windowPictureBox.AttachFromLeftToHorizontalDivisionLine(i, this.CombinationVideoGrid.GridH);
                }
            }

            for (var i = 0; i <= this.CombinationVideoGrid.GridV - 1; i++)
            {
                // This mirrors the right-edge test on the vertical axis: a bottom edge up to
                // attachWidth above a line snaps down onto it, and y becomes the line minus the
                // window height.
                if ((heights[i + 1] - attachWidth < windowPictureBox.BottomInVideoPixel) &
                        (windowPictureBox.BottomInVideoPixel <= heights[i + 1]))
                {
                    y = (heights[i + 1] - windowHeight);
                    windowPictureBox.AttachFromBottomToVerticalDivisionLine(i + 1, this.CombinationVideoGrid.GridV);
                }
            }
        }

        private void AttachWindowByBottomRight(WindowPictureBox windowPictureBox, ref int x, ref int y)
        {

            var widths = GetVideoWindowToBorderWidths(windowPictureBox);
            var heights = GetVideoWindowToBorderHeights(windowPictureBox);

            var attachWidth = CalculateAttachWidthInVideoPixel(windowPictureBox);

            var windowWidth = GetWindowWidth(windowPictureBox.WindowNumber);
            var windowHeight = GetWindowHeight(windowPictureBox.WindowNumber);

            for (var i = 0; i <= this.CombinationVideoGrid.GridH - 1; i++)
            {
                if ((widths[i + 1] - attachWidth < windowPictureBox.RightInVideoPixel) &
                    (windowPictureBox.RightInVideoPixel <= widths[i + 1]))
                {
                    x = (widths[i + 1] - windowWidth);
                    windowPictureBox.AttachFromRightToHorizontalDivisionLine(i + 1, this.CombinationVideoGrid.GridH);
                    break;
                }
            }

            // This is the same bottom-edge snap as the bottom-left pass. Because this pass runs
            // last, its y overrides every earlier pass that matched.
            for (var i = 0; i <= this.CombinationVideoGrid.GridV - 1; i++)
            {
                if ((heights[i + 1] - attachWidth < windowPictureBox.BottomInVideoPixel) &
                    (windowPictureBox.BottomInVideoPixel <= heights[i + 1]))
                {
                    y = (heights[i + 1] - windowHeight);
                    windowPictureBox.AttachFromBottomToVerticalDivisionLine(i + 1, this.CombinationVideoGrid.GridV);
                    break;
                }
            }
        }




        /// <summary>
        /// Builds GridV + 1 horizontal line positions in equal steps of the integer cell height.
        /// The last entry is the full vertical pixel count, so the remainder of the division falls
        /// into the bottom cell. Example: 1080 pixels with GridV 4 gives 0, 270, 540, 810 and 1080.
        /// </summary>
        private int[] GetVideoWindowToBorderHeights(WindowPictureBox windowPictureBox)
        {
            var pixel = GetVideoWindowPixel(windowPictureBox);
            var heights = new int[this.CombinationVideoGrid.GridV + 1];
            for (var i = 0; i <= this.CombinationVideoGrid.GridV - 1; i++)
            {
                heights[i] = pixel.V * i;
            }
            heights[this.CombinationVideoGrid.GridV] = windowPictureBox.ConbinationVideoVerticalPixel;
            return heights;
        }

        /// <summary>
        /// Builds the vertical line positions the same way. Example: 1000 pixels with GridH 3 gives
        /// 0, 333, 666 and 1000, so the last cell is one pixel wider.
        /// </summary>
        private int[] GetVideoWindowToBorderWidths(WindowPictureBox windowPictureBox)
        {
            var pixel = GetVideoWindowPixel(windowPictureBox);
            var widths = new int[this.CombinationVideoGrid.GridH + 1];
            for (var i = 0; i <= this.CombinationVideoGrid.GridH - 1; i++)
            {
                widths[i] = pixel.H * i;
            }
            widths[this.CombinationVideoGrid.GridH] = windowPictureBox.ConbinationVideoHorizontalPixel;
            return widths;
        }


        /// <summary>
        /// Integer cell size. GridH and GridV must be nonzero, otherwise the division throws
        /// DivideByZeroException.
        /// </summary>
        private tagHV GetVideoWindowPixel(WindowPictureBox windowPictureBox)
        {
            return new tagHV()
            {
                H = windowPictureBox.ConbinationVideoHorizontalPixel / this.CombinationVideoGrid.GridH,
                V = windowPictureBox.ConbinationVideoVerticalPixel / this.CombinationVideoGrid.GridV
            };
        }

        /// <summary>
        /// Converts the grid's AttachWidth into video pixels for the box's output using the
        /// horizontal conversion. The same value is also used as the tolerance for vertical checks.
        /// </summary>
        private int CalculateAttachWidthInVideoPixel(WindowPictureBox windowPictureBox)
        {
            var converter = ApplicationFormPixelConverter.CreateConverter(this.Query, this.CombinationVideoFrontPanel, windowPictureBox.CombinationVideoOutputNumber);
            return converter.ConvertToVideoHorizontalPixel(this.CombinationVideoGrid.AttachWidth);
        }

        /// <summary>
        /// Called once per attach, after all four passes have settled x and y.
        /// </summary>
        private void UpdatePositionToUnit(int windowNumber, int x, int y)
        {
            Updater.UpdateOutputPosition(windowNumber, x, y);
        }

        private int GetWindowHeight(int windowNumber)
        {
            return Query.GetWindowHeight(windowNumber);
        }

        private int GetWindowWidth(int windowNumber)
        {
            return Query.GetWindowWidth(windowNumber);
        }
    }
}

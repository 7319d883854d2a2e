/*
 * Writes window geometry and window stacking order to the device for the panel's output. A
 * converter turns pixel sizes and positions into device parameters. The window-size setting is
 * written as a size and position pair, so each geometry update re-reads the half it does not
 * change and then sends both. A priority update replaces the whole group for the panel's output in
 * one write.
 */
using System.Collections.Generic;
using BRIVIRIO.MultiView;

namespace BRIVIRIO.LANLARELSeries
{
    public class WindowSettingUpdater : IWindowSettingUpdater
    {
        private FDX2SeriesObject FDX2SeriesObject { get; set; }
        private ProductModelSettingQueryCreator QueryCreator { get; set; }
        private ProductModelSettingUpdaterCreator UpdaterCreator { get; set; }
        private WindowSettingQuery WindowSettingQuery { get; set; }
        private CombinationVideoPanel CombinationVideoPanel { get; set; }
        private VideoPixelConverter VideoPixelConverter { get; set; }

        public WindowSettingUpdater(FDX2SeriesObject fDX2SeriesObject, CombinationVideoPanel combinationVideoPanel)
        {
            this.FDX2SeriesObject = fDX2SeriesObject;
            this.QueryCreator = new ProductModelSettingQueryCreator(fDX2SeriesObject);
            this.UpdaterCreator = new ProductModelSettingUpdaterCreator(fDX2SeriesObject);
            this.WindowSettingQuery = new WindowSettingQuery(fDX2SeriesObject, combinationVideoPanel);
            this.CombinationVideoPanel = combinationVideoPanel;
            // The converter shares this object's query and panel, so it is created only after both
            // are set.
            this.VideoPixelConverter = new VideoPixelConverter(this.WindowSettingQuery, this.CombinationVideoPanel);
        }

        public void UpdateOutputPosition(int windowNumber, int x, int y)
        {
            var updater = this.UpdaterCreator.GetUpdater("MULTI_WINDOW,WINDOW_SIZE");

            var hPosition = this.VideoPixelConverter.ConvertHPositionParameter(x);
            var vPosition = this.VideoPixelConverter.ConvertVPositionParameter(y);
            var sendingPosition = new VideoPosition(hPosition, vPosition);
            // Index 0 reads the current size, and sending it back unchanged means only the
            // position moves.
            var sendingSize = (VideoSize)this.QueryCreator.GetQuery("MULTI_WINDOW,WINDOW_SIZE").GetValue(this.FDX2SeriesObject.ProductID, windowNumber, 0);
            updater.Update(this.FDX2SeriesObject.ProductID, windowNumber, new object[] { sendingSize, sendingPosition });
        }

        public void UpdateOutputSize(int windowNumber, int width, int height)
        {
            var updater = this.UpdaterCreator.GetUpdater("MULTI_WINDOW,WINDOW_SIZE");

            var horizontalSize = this.VideoPixelConverter.ConvertHSizeParameter(width);
            var verticalSize = this.VideoPixelConverter.ConvertVSizeParameter(height);
            var sendingsize = new VideoSize(horizontalSize, verticalSize);
            // Index 1 reads the current position, the counterpart of the read in
            // UpdateOutputPosition, so only the size changes.
            var sendingPosition = (VideoPosition)this.QueryCreator.GetQuery("MULTI_WINDOW,WINDOW_SIZE").GetValue(this.FDX2SeriesObject.ProductID, windowNumber, 1);
            updater.Update(this.FDX2SeriesObject.ProductID, windowNumber, new object[] { sendingsize, sendingPosition });
        }

        /// <summary>Change window priority group.</summary>
        /// <param name="sort">Sets the integer array value of window priority. Window zero value means no info.</param>
        public void UpdateWindowPriority(int[] sort)
        {
            var updater = this.UpdaterCreator.GetUpdater("MULTI_WINDOW,WINDOW_PRIORITY");
            var priorities = new List<WindowPriority>();

            // Indices are 1-based: sort {3, 1, 2} yields entries (1, 3), (2, 1), (3, 2). An empty
            // array sends an empty group, and a null array throws here.
            for (int i = 1; i <= sort.Length; i++)
            {
                priorities.Add(new WindowPriority(i, sort[i - 1]));
            }

            var windowPriorities = new WindowPriorityGroup(priorities);
            // Always targets the panel's output number; no output parameter is taken.
            updater.Update(this.FDX2SeriesObject.ProductID, this.CombinationVideoPanel.OutputNumber, new object[] { windowPriorities });
        }
    }
}

/*
 * Copies the multi-window settings of one window, and the background color of one output, from a
 * source output to every other output in its multi-display group on the same product. Each Link
 * method works out the target outputs from group membership. It reads the source value through a
 * query from QueryCreator and writes it to each target through an updater from UpdaterCreator,
 * with both keyed by the same setting name. A target window keeps the same distance from its
 * output number as the source window has from the source output. Window priority goes through
 * WindowPriorityUpdater rather than a plain updater, and a source output in no group leads to no
 * writes.
 */
using BRIVIRIO.LANLARELSeries;
using System.Linq;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    class VideoWallMultiViewLinker
    {
        private FDX2SeriesObject FDX2SeriesObject { get; set; }
        private ProductModelSettingQueryCreator QueryCreator { get; set; }
        private ProductModelSettingUpdaterCreator UpdaterCreator { get; set; }
        /// <summary>
        /// Applies priority changes on target outputs; it is the only holder of the combination
        /// video panel given to the constructor.
        /// </summary>
        private WindowPriorityUpdater WindowPriorityUpdater { get; set; }

        public VideoWallMultiViewLinker(FDX2SeriesObject fdx2SeriesObject, CombinationVideoPanel combinationVideoPanel)
        {
            this.FDX2SeriesObject = fdx2SeriesObject;
            this.QueryCreator = new ProductModelSettingQueryCreator(fdx2SeriesObject);
            this.UpdaterCreator = new ProductModelSettingUpdaterCreator(fdx2SeriesObject);
            this.WindowPriorityUpdater = new WindowPriorityUpdater(fdx2SeriesObject, combinationVideoPanel);
        }

        /// <summary>
        /// Runs every per-window link for one source window, then the output-wide background color.
        /// Each step reads its own source value and builds its own target list, so any step can
        /// also be called alone with the same arguments.
        /// </summary>
        public void LinkAllMultiViewSettings(int sourceOutput, int windowNumber)
        {
            this.LinkSizeAndPosition(sourceOutput, windowNumber);
            this.LinkImageSizeAndPosition(sourceOutput, windowNumber);
            this.LinkWindowInvisible(sourceOutput, windowNumber);
            this.LinkWindowPriority(sourceOutput, windowNumber);
            this.LinkCrossPoint(sourceOutput, windowNumber);
            this.LinkVideoSwitchingEffect(sourceOutput, windowNumber);
            this.LinkOverlayTextPosition(sourceOutput, windowNumber);
            this.LinkOverlayTextSize(sourceOutput, windowNumber);
            this.LinkBorderSize(sourceOutput, windowNumber);
            this.LinkBorderColor(sourceOutput, windowNumber);
            this.LinkWindowBackgroundColor(sourceOutput, windowNumber);
            // Takes only the output, because this color belongs to the whole output image rather
            // than to a window.
            this.LinkCombinationVideoBackgroundColor(sourceOutput);
        }

        public void LinkSizeAndPosition(int sourceOutput, int sourceWindowNumber)
        {
            // Empty when the source output is in no group; the source value is still read, but the
            // loop then writes nothing.
            List<int> targetOutputs = this.GetTargetOutputs(sourceOutput);

            ProductModelSettingQuery productModelSettingQuery = this.QueryCreator.GetQuery("MULTI_WINDOW,WINDOW_SIZE");
            // Index 0 selects the size and index 1 the position of the same stored setting, and
            // both are written back together as one pair.
            VideoSize videoSize = (VideoSize)productModelSettingQuery.GetValue(FDX2SeriesObject.ProductID, sourceWindowNumber, 0);
            VideoPosition videoPosition = (VideoPosition)productModelSettingQuery.GetValue(FDX2SeriesObject.ProductID, sourceWindowNumber, 1);

            ProductModelSettingUpdater productModelSettingUpdater = this.UpdaterCreator.GetUpdater("MULTI_WINDOW,WINDOW_SIZE");
            foreach (int targetOutput in targetOutputs)
            {
                // Keeps the window's offset from its output number. For example, source output 2
                // with window 5 gives an offset of 3, so target output 4 gets window 7.
                int targetWindowNumber = targetOutput + (sourceWindowNumber - sourceOutput);
                productModelSettingUpdater.Update(FDX2SeriesObject.ProductID, targetWindowNumber, new object[] { videoSize, videoPosition });
            }
        }

        public void LinkImageSizeAndPosition(int sourceOutput, int sourceWindowNumber)
        {
            List<int> targetOutputs = this.GetTargetOutputs(sourceOutput);

            ProductModelSettingQuery productModelSettingQuery = this.QueryCreator.GetQuery("MULTI_WINDOW,IMAGE_SIZE");
            // Uses the same size-and-position pair layout as the window size setting, but applied
            // to the image inside the window.
            VideoSize videoSize = (VideoSize)productModelSettingQuery.GetValue(FDX2SeriesObject.ProductID, sourceWindowNumber, 0);
            VideoPosition videoPosition = (VideoPosition)productModelSettingQuery.GetValue(FDX2SeriesObject.ProductID, sourceWindowNumber, 1);

            ProductModelSettingUpdater productModelSettingUpdater = this.UpdaterCreator.GetUpdater("MULTI_WINDOW,IMAGE_SIZE");
            foreach (int targetOutput in targetOutputs)
            {
                int targetWindowNumber = targetOutput + (sourceWindowNumber - sourceOutput);
                productModelSettingUpdater.Update(FDX2SeriesObject.ProductID, targetWindowNumber, new object[] { videoSize, videoPosition });
            }
        }

        public void LinkWindowInvisible(int sourceOutput, int sourceWindowNumber)
        {
            List<int> targetOutputs = this.GetTargetOutputs(sourceOutput);

            ProductModelSettingQuery productModelSettingQuery = this.QueryCreator.GetQuery("MULTI_WINDOW,WINDOW_ENABLE");
            // The enable flag is copied as a raw int, so both the shown and the hidden state carry
            // over to the targets.
            int isEnable = (int)productModelSettingQuery.GetValue(FDX2SeriesObject.ProductID, sourceWindowNumber, 0);

            ProductModelSettingUpdater productModelSettingUpdater = this.UpdaterCreator.GetUpdater("MULTI_WINDOW,WINDOW_ENABLE");
            foreach (int targetOutput in targetOutputs)
            {
                int targetWindowNumber = targetOutput + (sourceWindowNumber - sourceOutput);
                productModelSettingUpdater.Update(FDX2SeriesObject.ProductID, targetWindowNumber, new object[] { isEnable });
            }
        }

        public void LinkWindowPriority(int sourceOutput, int sourceWindowNumber)
        {
            List<int> targetOutputs = this.GetTargetOutputs(sourceOutput);

            ProductModelSettingQuery productModelSettingQuery = this.QueryCreator.GetQuery("MULTI_WINDOW,WINDOW_PRIORITY");
            // The priority group is stored per output, so it is read with the output number rather
            // than the window number.
            WindowPriorityGroup windowPriorityGroup = (WindowPriorityGroup)productModelSettingQuery.GetValue(FDX2SeriesObject.ProductID, sourceOutput, 0);
            // Turns the window number into a 1-based slot within its output. Window 5 on output 2
            // gives 4, and a window numbered the same as its output gives 1.
            int sourcePriority = sourceWindowNumber - sourceOutput + 1;
            // Looks up that slot's entry in the source group; its Priority is the value applied to
            // the same slot on each target.
            WindowPriority windowPriority = windowPriorityGroup.SearchWindowPriority(sourcePriority);

            foreach (int targetOutput in targetOutputs)
            {
                // Passes the slot and the source priority, and WindowPriorityUpdater rewrites the
                // target output's priority order.
                this.WindowPriorityUpdater.ChangeWindowPriority(targetOutput, sourcePriority, windowPriority.Priority);
            }
        }

        public void LinkCrossPoint(int sourceOutput, int sourceWindowNumber)
        {
            List<int> targetOutputs = this.GetTargetOutputs(sourceOutput);

            ProductModelSettingQuery productModelSettingQuery = this.QueryCreator.GetQuery("CROSS_POINT,VIDEO");
            // Reads which video input is connected to the source window.
            int connectingVideoInput = (int)productModelSettingQuery.GetValue(FDX2SeriesObject.ProductID, sourceWindowNumber, 0);

            ProductModelSettingUpdater productModelSettingUpdater = this.UpdaterCreator.GetUpdater("CROSS_POINT,VIDEO");
            foreach (int targetOutput in targetOutputs)
            {
                int targetWindowNumber = targetOutput + (sourceWindowNumber - sourceOutput);
                // Unlike the other updaters, this one is keyed by the video input and takes the
                // window as its value, so each write connects that same input to the target
                // window.
                productModelSettingUpdater.Update(FDX2SeriesObject.ProductID, connectingVideoInput, new object[] { targetWindowNumber });
            }
        }

        public void LinkVideoSwitchingEffect(int sourceOutput, int sourceWindowNumber)
        {
            List<int> targetOutputs = this.GetTargetOutputs(sourceOutput);

            ProductModelSettingQuery productModelSettingQuery = this.QueryCreator.GetQuery("MULTI_WINDOW,VIDEO_SWITCHING_EFFECT");
            // The switching effect is copied as its int code, without interpreting it.
            int effect = (int)productModelSettingQuery.GetValue(FDX2SeriesObject.ProductID, sourceWindowNumber, 0);

            ProductModelSettingUpdater productModelSettingUpdater = this.UpdaterCreator.GetUpdater("MULTI_WINDOW,VIDEO_SWITCHING_EFFECT");
            foreach (int targetOutput in targetOutputs)
            {
                int targetWindowNumber = targetOutput + (sourceWindowNumber - sourceOutput);
                productModelSettingUpdater.Update(FDX2SeriesObject.ProductID, targetWindowNumber, new object[] { effect });
            }
        }

        public void LinkOverlayTextPosition(int sourceOutput, int sourceWindowNumber)
        {
            List<int> targetOutputs = this.GetTargetOutputs(sourceOutput);

            ProductModelSettingQuery productModelSettingQuery = this.QueryCreator.GetQuery("MULTI_WINDOW,OVERLAY_TEXT_POSITION");
            // The overlay text position is copied as an int code to the same window offset on each
            // target.
            int position = (int)productModelSettingQuery.GetValue(FDX2SeriesObject.ProductID, sourceWindowNumber, 0);

            ProductModelSettingUpdater productModelSettingUpdater = this.UpdaterCreator.GetUpdater("MULTI_WINDOW,OVERLAY_TEXT_POSITION");
            foreach (int targetOutput in targetOutputs)
            {
                int targetWindowNumber = targetOutput + (sourceWindowNumber - sourceOutput);
                productModelSettingUpdater.Update(FDX2SeriesObject.ProductID, targetWindowNumber, new object[] { position });
            }
        }

        public void LinkOverlayTextSize(int sourceOutput, int sourceWindowNumber)
        {
            List<int> targetOutputs = this.GetTargetOutputs(sourceOutput);

            ProductModelSettingQuery productModelSettingQuery = this.QueryCreator.GetQuery("MULTI_WINDOW,OVERLAY_TEXT_SIZE");
            // The int read into effect here is the overlay text size setting.
            int effect = (int)productModelSettingQuery.GetValue(FDX2SeriesObject.ProductID, sourceWindowNumber, 0);

            ProductModelSettingUpdater productModelSettingUpdater = this.UpdaterCreator.GetUpdater("MULTI_WINDOW,OVERLAY_TEXT_SIZE");
            foreach (int targetOutput in targetOutputs)
            {
                int targetWindowNumber = targetOutput + (sourceWindowNumber - sourceOutput);
                productModelSettingUpdater.Update(FDX2SeriesObject.ProductID, targetWindowNumber, new object[] { effect });
            }
        }

        public void LinkBorderSize(int sourceOutput, int sourceWindowNumber)
        {
            List<int> targetOutputs = this.GetTargetOutputs(sourceOutput);

            ProductModelSettingQuery productModelSettingQuery = this.QueryCreator.GetQuery("MULTI_WINDOW,BORDER_SIZE");
            // The border size is copied unchanged, so every linked window gets the same width.
            int borderSize = (int)productModelSettingQuery.GetValue(FDX2SeriesObject.ProductID, sourceWindowNumber, 0);

            ProductModelSettingUpdater productModelSettingUpdater = this.UpdaterCreator.GetUpdater("MULTI_WINDOW,BORDER_SIZE");
            foreach (int targetOutput in targetOutputs)
            {
                int targetWindowNumber = targetOutput + (sourceWindowNumber - sourceOutput);
                productModelSettingUpdater.Update(FDX2SeriesObject.ProductID, targetWindowNumber, new object[] { borderSize });
            }
        }

        public void LinkBorderColor(int sourceOutput, int sourceWindowNumber)
        {
            List<int> targetOutputs = this.GetTargetOutputs(sourceOutput);

            ProductModelSettingQuery productModelSettingQuery = this.QueryCreator.GetQuery("MULTI_WINDOW,BORDER_COLOR");
            // The border color is read as a single RGBColor, which is the only element of this
            // setting.
            RGBColor rgbColor = (RGBColor)productModelSettingQuery.GetValue(FDX2SeriesObject.ProductID, sourceWindowNumber, 0);

            ProductModelSettingUpdater productModelSettingUpdater = this.UpdaterCreator.GetUpdater("MULTI_WINDOW,BORDER_COLOR");
            foreach (int targetOutput in targetOutputs)
            {
                int targetWindowNumber = targetOutput + (sourceWindowNumber - sourceOutput);
                productModelSettingUpdater.Update(FDX2SeriesObject.ProductID, targetWindowNumber, new object[] { rgbColor });
            }
        }

        public void LinkWindowBackgroundColor(int sourceOutput, int sourceWindowNumber)
        {
            List<int> targetOutputs = this.GetTargetOutputs(sourceOutput);

            ProductModelSettingQuery productModelSettingQuery = this.QueryCreator.GetQuery("MULTI_WINDOW,BACKGROUND_COLOR");
            // This is the per-window background, separate from the output-wide background linked
            // by LinkCombinationVideoBackgroundColor.
            RGBColor rgbColor = (RGBColor)productModelSettingQuery.GetValue(FDX2SeriesObject.ProductID, sourceWindowNumber, 0);

            ProductModelSettingUpdater productModelSettingUpdater = this.UpdaterCreator.GetUpdater("MULTI_WINDOW,BACKGROUND_COLOR");
            foreach (int targetOutput in targetOutputs)
            {
                int targetWindowNumber = targetOutput + (sourceWindowNumber - sourceOutput);
                productModelSettingUpdater.Update(FDX2SeriesObject.ProductID, targetWindowNumber, new object[] { rgbColor });
            }
        }

        public void LinkCombinationVideoBackgroundColor(int sourceOutput)
        {
            List<int> targetOutputs = this.GetTargetOutputs(sourceOutput);

            ProductModelSettingQuery productModelSettingQuery = this.QueryCreator.GetQuery("OUTPUT_IMAGE,BACKGROUND_COLOR");
            RGBColor rgbColor = (RGBColor)productModelSettingQuery.GetValue(FDX2SeriesObject.ProductID, sourceOutput, 0);
            // The updater takes two colors, and both are given the source color, so each target
            // holds the same value in both.
            RGBColor rgbColorGray = rgbColor;

            ProductModelSettingUpdater productModelSettingUpdater = this.UpdaterCreator.GetUpdater("OUTPUT_IMAGE,BACKGROUND_COLOR");
            foreach (int targetOutput in targetOutputs)
            {
                // Writes directly to each target output, with no window offset involved.
                productModelSettingUpdater.Update(FDX2SeriesObject.ProductID, targetOutput, new object[] { rgbColor, rgbColorGray });
            }
        }

        /// <summary>
        /// Returns the 1-based output numbers of the other members of the source output's
        /// multi-display group. The list is empty when the source unit belongs to no group.
        /// </summary>
        private List<int> GetTargetOutputs(int sourceOutput)
        {
            List<int> targetOutputs = new List<int>();

            // UnitIDs is indexed from 0 while outputs count from 1, so output 1 maps to
            // UnitIDs[0].
            MultiDisplayUnitID sourceMultiDisplayUnitID = this.FDX2SeriesObject.UnitIDs[sourceOutput - 1];
            if (this.FDX2SeriesObject.MultiDisplayGroups.Contains(sourceMultiDisplayUnitID.ID) == false) return targetOutputs;

            // Drops every member whose output channel equals the source output and maps the rest
            // to their output channels, keeping the group's order.
            targetOutputs = this.FDX2SeriesObject.MultiDisplayGroups.Search(sourceMultiDisplayUnitID.ID).UnitIDs
                .Where(s => (s.IDTOutputChannelInFDX2Series() == sourceOutput) == false)
                .Select(s => s.IDTOutputChannelInFDX2Series()).ToList();

            return targetOutputs;
        }
    }
}

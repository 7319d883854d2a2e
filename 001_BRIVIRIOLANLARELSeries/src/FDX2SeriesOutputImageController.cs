using System.Collections.Generic;
using System.Drawing;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Sends and reads the output image settings (resolution, aspect, test pattern, background
    /// colour, video sync) of one output. All unit IDs share the product of the first one, so
    /// each change is sent once, to that product.
    /// </summary>
    public class FDX2SeriesOutputImageController : FDX2SeriesMenuSettingsController
    {
        public FDX2SeriesOutputImageController(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject)
            : base(unitIDs, videoWallConfiguratorObject) { }

        /// <summary>
        /// The value is a resolution code of the unit's model, as listed by GetResolutionValues.
        /// </summary>
        public void SetResolution(int number, int value)
        {
            var resolution = FDX2Resolution.Create(GetMultiDisplayUnitID().Model, value);
            UpdaterCreator.GetUpdater("OUTPUT_IMAGE,RESOLUTION").Update(GetProductID(), number, resolution);
        }

        public void SetOutputAspect(int number, int aspect)
        {
            UpdaterCreator.GetUpdater("OUTPUT_IMAGE,ASPECT_RATIO").Update(GetProductID(), number, aspect);
        }

        public void SetTestPattern(int number, int testPattern)
        {
            UpdaterCreator.GetUpdater("OUTPUT_IMAGE,TEST_PATTERN").Update(GetProductID(), number, testPattern);
        }

        /// <summary>
        /// The unit sets the video sync mode per board of four outputs, so the output number is
        /// sent as its board number; the updater stores the mode for all four outputs.
        /// </summary>
        public void SetVideoSyncMode(int number, int videoSyncMode)
        {
            UpdaterCreator.GetUpdater("OUTPUT_IMAGE,VIDEO_SYNC_MODE").Update(GetProductID(), BoadMath.GetBoardNumber(number), videoSyncMode);
        }

        public void SetVideoSyncProcessing(int number, int videoSyncProcessing)
        {
            UpdaterCreator.GetUpdater("OUTPUT_IMAGE,VIDEO_SYNC_PROCESSING").Update(GetProductID(), number, videoSyncProcessing);
        }

        /// <summary>
        /// One command carries both colours: the blank colour first, then the back colour.
        /// </summary>
        public void SetBlankColorAndBackColor(int number, Color blankColor, Color backColor)
        {
            UpdaterCreator.GetUpdater("OUTPUT_IMAGE,BACKGROUND_COLOR").Update(GetProductID(), number,
                new RGBColor(blankColor.R, blankColor.G, blankColor.B), new RGBColor(backColor.R, backColor.G, backColor.B));
        }

        /// <summary>
        /// Reads the six settings in a fixed order and stops at the first failed read; the values
        /// read before it stay updated.
        /// </summary>
        public bool GetStatus(int number)
        {
            foreach (var key in new[] { "OUTPUT_IMAGE,RESOLUTION", "OUTPUT_IMAGE,ASPECT_RATIO", "OUTPUT_IMAGE,TEST_PATTERN",
                "OUTPUT_IMAGE,BACKGROUND_COLOR", "OUTPUT_IMAGE,VIDEO_SYNC_MODE", "OUTPUT_IMAGE,VIDEO_SYNC_PROCESSING" })
            {
                if (!QueryCreator.GetQuery(key).UpdateValueFromUnit(GetProductID(), number))
                {
                    return false;
                }
            }
            return true;
        }
    }
}

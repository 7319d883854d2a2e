/*
 * Writes and reads per-output-channel picture adjustments (brightness, contrast and gamma) on a
 * display unit. Each setter fetches an updater by a "PICTURE_ADJUSTMENT,..." key and sends the
 * channel and value to the first unit ID only. Each getter fetches a query by the same key and
 * refreshes the value from the unit through the product ID. GetStatus chains the three reads.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesOutputPictureAdjustmentController : FDX2SeriesMenuSettingsController
    {
        public FDX2SeriesOutputPictureAdjustmentController(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject) : base(unitIDs, videoWallConfiguratorObject)
        {
        }
        public void SetOutputBrightness(int outputChannel, int outputBrightness)
        {
            var updater = UpdaterCreator.GetUpdater("PICTURE_ADJUSTMENT,OUTPUT_BRIGHTNESS");
            // Only the first unit is written. If UnitIDs is empty, First throws
            // InvalidOperationException.
            var unitID = UnitIDs.First();
            updater.FDX2SeriesOutputChannelUpdate(unitID, outputChannel, outputBrightness);
        }
        /// <summary>
        /// Contrast is an RGBColor value rather than an int, but it goes through the same channel
        /// update call.
        /// </summary>
        public void SetOutputContrast(int outputChannel, RGBColor outputContrast)
        {
            var updater = UpdaterCreator.GetUpdater("PICTURE_ADJUSTMENT,OUTPUT_CONTRAST");
            var unitID = UnitIDs.First();
            updater.FDX2SeriesOutputChannelUpdate(unitID, outputChannel, outputContrast);
        }
        public void SetOutputGamma(int outputChannel, int outputGamma)
        {
            var updater = UpdaterCreator.GetUpdater("PICTURE_ADJUSTMENT,OUTPUT_GAMMA");
            var unitID = UnitIDs.First();
            updater.FDX2SeriesOutputChannelUpdate(unitID, outputChannel, outputGamma);
        }

        /// <summary>
        /// The reads stop at the first failure, in the order contrast, brightness, gamma. For
        /// example, a failed contrast read returns false without querying brightness or gamma.
        /// </summary>
        public bool GetStatus(int number)
        {
            if (!GetOutputContrast(number))
            {
                return false;
            }
            if (!GetOutputBrightness(number))
            {
                return false;
            }
            if (!GetOutputGamma(number))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Uses the same key as SetOutputContrast and returns whatever UpdateValueFromUnit reports
        /// for the entry number.
        /// </summary>
        public bool GetOutputContrast(int number)
        {
            return QueryCreator.GetQuery("PICTURE_ADJUSTMENT,OUTPUT_CONTRAST").UpdateValueFromUnit(GetProductID(), number);
        }
        public bool GetOutputBrightness(int number)
        {
            return QueryCreator.GetQuery("PICTURE_ADJUSTMENT,OUTPUT_BRIGHTNESS").UpdateValueFromUnit(GetProductID(), number);
        }
        public bool GetOutputGamma(int number)
        {
            return QueryCreator.GetQuery("PICTURE_ADJUSTMENT,OUTPUT_GAMMA").UpdateValueFromUnit(GetProductID(), number);
        }
    }
}

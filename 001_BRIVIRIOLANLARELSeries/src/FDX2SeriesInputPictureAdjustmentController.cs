/*
 * Writes picture adjustments for an input channel, sending each value to every unit in the list.
 * It reads the adjustments back from the unit under the base class's product ID. GetStatus
 * refreshes the input status first and reads the adjustments only when InputSignalValidater
 * reports a signal on that input. The validater is built from this controller's UnitIDs and
 * QueryCreator, so it reads the same input-status key that GetInputSignal refreshes.
 */
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesInputPictureAdjustmentController : FDX2SeriesMenuSettingsController
    {
        /// <summary>
        /// Constructed after the base constructor, because it needs the UnitIDs and QueryCreator
        /// set there.
        /// </summary>
        InputSignalValidater InputSignalValidater { get; set; }
        public FDX2SeriesInputPictureAdjustmentController(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject)
            : base(unitIDs, videoWallConfiguratorObject)
        {
            InputSignalValidater = new InputSignalValidater(UnitIDs, QueryCreator);
        }

        public void SetInputBrightness(int inputChannel, int bringhtness)
        {
            var updater = UpdaterCreator.GetUpdater("PICTURE_ADJUSTMENT,INPUT_BRIGHTNESS");
            // One updater is fetched once and reused for each unit, so all units receive the same
            // value for the channel.
            foreach (var unitID in UnitIDs)
            {
                updater.FDX2SeriesInputChannelUpdate(unitID, inputChannel, bringhtness);
            }
        }

        public void SetInputSharpness(int inputChannel, int sharpness)
        {
            var updater = UpdaterCreator.GetUpdater("PICTURE_ADJUSTMENT,INPUT_SHARPNESS");
            foreach (var unitID in UnitIDs)
            {
                updater.FDX2SeriesInputChannelUpdate(unitID, inputChannel, sharpness);
            }
        }

        public void SetInputHue(int inputChannel, int hue)
        {
            var updater = UpdaterCreator.GetUpdater("PICTURE_ADJUSTMENT,INPUT_HUE");
            foreach (var unitID in UnitIDs)
            {
                updater.FDX2SeriesInputChannelUpdate(unitID, inputChannel, hue);
            }
        }

        public void SetInputSaturation(int inputChannel, int saturation)
        {
            var updater = UpdaterCreator.GetUpdater("PICTURE_ADJUSTMENT,INPUT_SATURATION");
            foreach (var unitID in UnitIDs)
            {
                updater.FDX2SeriesInputChannelUpdate(unitID, inputChannel, saturation);
            }
        }

        /// <summary>
        /// Contrast is set per color component and sent as one RGBColor value.
        /// </summary>
        public void SetInputContrast(int inputChannel, int red, int green, int blue)
        {
            var updater = UpdaterCreator.GetUpdater("PICTURE_ADJUSTMENT,INPUT_CONTRAST");
            foreach (var unitID in UnitIDs)
            {
                // A new RGBColor is built for each unit, carrying the three contrast components
                // together.
                updater.FDX2SeriesInputChannelUpdate(unitID, inputChannel, new RGBColor(red, green, blue));
            }
        }

        /// <summary>
        /// If the status read fails, false is returned. If it succeeds but the input has no signal,
        /// true is returned after reading only the status, and the adjustment values keep whatever
        /// they held before.
        /// </summary>
        public bool GetStatus(int number)
        {
            if (!GetInputSignal(number))
            {
                return false;
            }
            // Depends on the status read just above, which is why the status is refreshed first.
            if (HasInputSignal(number))
            {
                // The adjustment reads stop at the first failure; contrast is read first, ahead of
                // brightness, sharpness, hue and saturation.
                if (!GetInputContrast(number))
                {
                    return false;
                }
                if (!GetInputBrightness(number))
                {
                    return false;
                }
                if (!GetInputSharpness(number))
                {
                    return false;
                }
                if (!GetInputHue(number))
                {
                    return false;
                }
                if (!GetInputSaturation(number))
                {
                    return false;
                }
            }
            return true;
        }

        public bool GetInputSignal(int number)
        {
            var query = QueryCreator.GetQuery("VIEW_STATUS,INPUT_STATUS");
            // Each reader passes the caller's number straight to the unit along with the product
            // ID from the base class.
            return query.UpdateValueFromUnit(GetProductID(), number);
        }

        public bool GetInputContrast(int number)
        {
            var query = QueryCreator.GetQuery("PICTURE_ADJUSTMENT,INPUT_CONTRAST");
            return query.UpdateValueFromUnit(GetProductID(), number);
        }

        public bool GetInputBrightness(int number)
        {
            var query = QueryCreator.GetQuery("PICTURE_ADJUSTMENT,INPUT_BRIGHTNESS");
            return query.UpdateValueFromUnit(GetProductID(), number);
        }

        public bool GetInputSharpness(int number)
        {
            var query = QueryCreator.GetQuery("PICTURE_ADJUSTMENT,INPUT_SHARPNESS");
            return query.UpdateValueFromUnit(GetProductID(), number);
        }

        public bool GetInputHue(int number)
        {
            var query = QueryCreator.GetQuery("PICTURE_ADJUSTMENT,INPUT_HUE");
            return query.UpdateValueFromUnit(GetProductID(), number);
        }

        public bool GetInputSaturation(int number)
        {
            var query = QueryCreator.GetQuery("PICTURE_ADJUSTMENT,INPUT_SATURATION");
            return query.UpdateValueFromUnit(GetProductID(), number);
        }

        public bool HasInputSignal(int number)
        {
            return InputSignalValidater.HasInputSignal(number);
        }
    }
}

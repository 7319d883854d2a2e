/*
 * Writes and reads the start position and active size of an input channel on the connected units,
 * and checks for an input signal before reading them. The setters pack their two ints into a
 * VideoPosition or VideoSize and send it to every unit in UnitIDs through one updater. The getters
 * run the query with the same key against the product ID. The InputSignalValidater is built once,
 * in the constructor, from the inherited unit list and query creator.
 */
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesInputTimingController : FDX2SeriesMenuSettingsController
    {
        private InputSignalValidater InputSignalValidater { get; set; }

        public FDX2SeriesInputTimingController(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject) : base(unitIDs, videoWallConfiguratorObject)
        {
            this.InputSignalValidater = new InputSignalValidater(this.UnitIDs, this.QueryCreator);
        }

        public void SetInputPosition(int inputChannel, int horizontalPosition, int verticalPosition)
        {
            VideoPosition videoPosition = new VideoPosition(horizontalPosition, verticalPosition);
            var updater = this.UpdaterCreator.GetUpdater("INPUT_TIMING,START_POSITION");
            foreach (var unit in this.UnitIDs)
            {
                updater.FDX2SeriesInputChannelUpdate(unit, inputChannel, videoPosition);
            }
        }

        public void SetInputSize(int inputChannel, int horizontalSize, int verticalSize)
        {
            VideoSize videoSize = new VideoSize(horizontalSize, verticalSize);
            var updater = this.UpdaterCreator.GetUpdater("INPUT_TIMING,ACTIVE");
            foreach (var unit in this.UnitIDs)
            {
                updater.FDX2SeriesInputChannelUpdate(unit, inputChannel, videoSize);
            }
        }

        /// <summary>
        /// The input status query runs first, and if it fails the read ends with false. Position
        /// and size are read only when HasInputSignal reports a signal, so with no signal the
        /// result is true after the status query alone.
        /// </summary>
        public bool GetInputTimingFromUnit(int number)
        {
            if (!this.GetInputSignal(number))
            {
                return false;
            }
            if (this.HasInputSignal(number))
            {
                if (!this.GetInputPosition(number))
                {
                    return false;
                }
                if (!this.GetInputSize(number))
                {
                    return false;
                }
            }

            return true;
        }

        public bool GetInputSignal(int number)
        {
            return this.QueryCreator.GetQuery("VIEW_STATUS,INPUT_STATUS").UpdateValueFromUnit(this.GetProductID(), number);
        }

        public bool GetInputPosition(int number)
        {
            return this.QueryCreator.GetQuery("INPUT_TIMING,START_POSITION").UpdateValueFromUnit(this.GetProductID(), number);
        }

        public bool GetInputSize(int number)
        {
            return this.QueryCreator.GetQuery("INPUT_TIMING,ACTIVE").UpdateValueFromUnit(this.GetProductID(), number);
        }

        public bool HasInputSignal(int number)
        {
            return this.InputSignalValidater.HasInputSignal(number);
        }
    }
}

/*
 * Reads and writes input-image settings for a group of display units. SetInputAspect sends one
 * aspect value for a channel to every unit through a single updater. The Get methods refresh
 * values from the unit through queries looked up by menu key, each returning whether the read
 * succeeded. GetInputSettingFromUnit chains them, reading the aspect only when a signal is
 * present.
 */
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesInputImageController : FDX2SeriesMenuSettingsController
    {
        private InputSignalValidater InputSignalValidater { get; set; }

        public FDX2SeriesInputImageController(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject) 
            : base(unitIDs, videoWallConfiguratorObject)
        {
            // The validator shares this controller's unit IDs and query creator, so it works from
            // the same unit set and queries.
            InputSignalValidater = new InputSignalValidater(UnitIDs, QueryCreator);
        }

        public void SetInputAspect(int inputChannel, int aspect)
        {
            var updater = UpdaterCreator.GetUpdater("INPUT_IMAGE,INPUT_ASPECT");
            // The same updater, fetched once by key, is reused for every unit, so a group of N
            // units gets N writes of the same channel and aspect.
            foreach (var unitID in UnitIDs)
            {
                updater.FDX2SeriesInputChannelUpdate(unitID, inputChannel, aspect);
            }
        }

        public bool GetInputSettingFromUnit(int number)
        {
            if (!GetInputSignal(number)) return false;
            // The status is read before this check, and the aspect query is skipped without a
            // signal; that case still returns true.
            if(HasInputSignal(number))
            {
                if (!GetInputAspectFromUnit(number)) return false;
            }
            return true;
        }

        public bool GetInputAspectFromUnit(int number)
        {
            return QueryCreator.GetQuery("INPUT_IMAGE,INPUT_ASPECT").UpdateValueFromUnit(GetProductID(), number);
        }

        public bool GetInputSignal(int number)
        {
            return QueryCreator.GetQuery("VIEW_STATUS,INPUT_STATUS").UpdateValueFromUnit(GetProductID(), number);
        }

        public bool HasInputSignal(int number)
        {
            return InputSignalValidater.HasInputSignal(number);
        }
    }
}

/*
 * Handles the input-timing list page, turning the base list's delete and paste operations into
 * per-entry reset and copy calls on this controller's unit.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesInputTimingListController : FDX2SeriesMenuSettingsListController
    {
        public FDX2SeriesInputTimingListController(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject, PageTree pageTree, DataGridView dataGridView)
            : base(unitIDs, videoWallConfiguratorObject, pageTree, dataGridView)
        {
            MenuKey = "INPUT TIMING";
        }

        protected override bool RunDelete(int number)
        {
            // A delete does not remove a row; it resets that entry's start position and active
            // settings to initial values.
            return new FDX2SeriesInputTimingInitializer(UpdaterCreator).Initialize(GetProductID(), number);
        }

        protected override bool RunPaste(int number)
        {
            // Copies the entry numbered CopyNumber onto the target number for this controller's
            // unit.
            return new FDX2SeriesInputTimingCopy(UpdaterCreator, QueryCreator).Copy(GetMultiDisplayUnitID(), CopyNumber, number);
        }
    }
}

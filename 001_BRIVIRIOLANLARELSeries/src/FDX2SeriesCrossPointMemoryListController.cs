/*
 * Gives the cross-point memory list the USER PRESET menu key and its delete and paste actions for
 * a numbered entry, on top of the base list controller.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesCrossPointMemoryListController : FDX2SeriesMenuSettingsListController
    {
        public FDX2SeriesCrossPointMemoryListController(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject, PageTree pageTree, DataGridView dataGridView) : base(unitIDs, videoWallConfiguratorObject, pageTree, dataGridView)
        {
            this.MenuKey = "USER PRESET";
        }

        protected override bool RunDelete(int number)
        {
            // Delete resets the entry's settings through the initializer instead of removing a
            // row.
            return new FDX2SeriesCrossPointMemoryInitializer(this.UpdaterCreator).Initialize(this.GetProductID(), number);
        }
        protected override bool RunPaste(int number)
        {
            // Paste copies from the slot held in CopyNumber to the target number for the current
            // unit.
            return new FDX2SeriesCrossPointMemoryCopy(this.UpdaterCreator, this.QueryCreator).Copy(this.GetMultiDisplayUnitID(), this.CopyNumber, number);
        }
    }
}

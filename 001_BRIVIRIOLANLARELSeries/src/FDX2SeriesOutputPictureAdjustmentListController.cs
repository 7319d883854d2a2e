/*
 * Connects the list controller for the output picture adjustment menu to its operations. Deleting
 * an entry resets it through the output picture adjustment initializer. Pasting copies the entry
 * numbered CopyNumber onto the target number for the current unit.
 */
using BRIVIRIOFlux;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesOutputPictureAdjustmentListController : FDX2SeriesMenuSettingsListController
    {
        public FDX2SeriesOutputPictureAdjustmentListController(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject, PageTree pageTree, DataGridView dataGridView) : base(unitIDs, videoWallConfiguratorObject, pageTree, dataGridView)
        {
            MenuKey = "PICTURE ADJUSTMENT,Output";
        }

        protected override bool RunDelete(int number)
        {
            // Delete does not remove the entry. It reinitializes the entry's brightness, contrast
            // and gamma, and returns false if any of these steps fails.
            return new FDX2SeriesOutputPictureAdjustmentInitializer(UpdaterCreator).Initialize(GetProductID(), number);
        }

        protected override bool RunPaste(int number)
        {
            return new FDX2SeriesOutputPictureAdjustmentCopy(UpdaterCreator, QueryCreator).Copy(GetMultiDisplayUnitID(), CopyNumber, number);
        }
    }
}

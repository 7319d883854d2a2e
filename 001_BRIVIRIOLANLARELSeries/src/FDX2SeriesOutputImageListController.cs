/*
 * Plugs the output-image menu into the shared settings list controller by setting its menu key and
 * supplying two row operations. Delete re-initializes a number's output-image settings, and paste
 * copies settings onto a number.
 */
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesOutputImageListController : FDX2SeriesMenuSettingsListController
    {

        public FDX2SeriesOutputImageListController(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject, PageTree pageTree, System.Windows.Forms.DataGridView dataGridView)
            : base(unitIDs, videoWallConfiguratorObject, pageTree, dataGridView)
        {
            this.MenuKey = "OUTPUT IMAGE";
        }

        protected override bool RunDelete(int number)
        {
            return new FDX2SeriesOutputImageInitializer(this.UpdaterCreator).Initialize(this.GetProductID(), number);
        }

        protected override bool RunPaste(int number)
        {
            // CopyNumber, which the base controller holds, is the source of the copy, and number
            // is the destination.
            return new FDX2SeriesOutputImageCopy(this.UpdaterCreator, this.QueryCreator).Copy(this.GetMultiDisplayUnitID(), this.CopyNumber, number);
        }

    }
}

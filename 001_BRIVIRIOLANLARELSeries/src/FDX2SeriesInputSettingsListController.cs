/*
 * Gives the shared list controller the "INPUT SETTINGS" menu key and its own delete and paste
 * actions.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesInputSettingsListController : FDX2SeriesMenuSettingsListController
    {
        public FDX2SeriesInputSettingsListController(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject, PageTree pageTree, DataGridView dataGridView) : base(unitIDs, videoWallConfiguratorObject, pageTree, dataGridView) { MenuKey = "INPUT SETTINGS"; }
        /// <summary>
        /// Delete reruns the input initializer for this product and number and returns its result.
        /// </summary>
        protected override bool RunDelete(int number) { return new FDX2SeriesInputSettingsInitializer(this.UpdaterCreator).Initialize(this.GetProductID(), number); }
        /// <summary>
        /// Paste copies from the stored CopyNumber into the target number on this unit.
        /// </summary>
        protected override bool RunPaste(int number) { return new FDX2SeriesInputSettingsCopy(this.UpdaterCreator, this.QueryCreator).Copy(this.GetMultiDisplayUnitID(), this.CopyNumber, number); }
    }
}

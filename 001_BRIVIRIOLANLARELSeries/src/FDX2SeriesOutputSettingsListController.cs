/*
 * Connects the output settings menu to the list controller's delete and paste hooks. Delete resets
 * an entry to its initial output settings, and paste copies the entry stored in CopyNumber into
 * the target.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesOutputSettingsListController : FDX2SeriesMenuSettingsListController
    {
        public FDX2SeriesOutputSettingsListController(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject, PageTree pageTree, DataGridView dataGridView)
            : base(unitIDs, videoWallConfiguratorObject, pageTree, dataGridView)
        {
            MenuKey = "OUTPUT SETTINGS";
        }
        protected override bool RunDelete(int number)
        {
            // Each call builds a new initializer on the controller's UpdaterCreator and returns
            // its success flag.
            return new FDX2SeriesOutputSettingsInitializer(UpdaterCreator).Initialize(GetProductID(), number);
        }
        protected override bool RunPaste(int number)
        {
            // CopyNumber is the source and number is the destination.
            return new FDX2SeriesOutputSettingsCopy(UpdaterCreator, QueryCreator).Copy(GetMultiDisplayUnitID(), CopyNumber, number);
        }
    }

}

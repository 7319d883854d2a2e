/*
 * Ties the output audio settings menu to a grid of display units. Deleting a number resets its
 * mute and lip-sync settings through the initializer, and pasting copies the settings held under
 * CopyNumber onto that number.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesOutputAudioSettingsListController : FDX2SeriesMenuSettingsListController
    {
        public FDX2SeriesOutputAudioSettingsListController(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject, PageTree pageTree, DataGridView dataGridView ) : base(unitIDs, videoWallConfiguratorObject, pageTree, dataGridView)
        {
            MenuKey = "OUTPUT AUDIO SETTINGS";
        }

        protected override bool RunDelete(int number)
        {
            return new FDX2SeriesOutputAudioSettingsInitializer(UpdaterCreator).Initialize(GetProductID(), number);
        }

        protected override bool RunPaste(int number)
        {
            // The inherited CopyNumber is the source, and number is the target.
            return new FDX2SeriesOutputAudioSettingsCopy(UpdaterCreator, QueryCreator).Copy(GetMultiDisplayUnitID(), CopyNumber, number);
        }
    }
}

/*
 * Supplies a settings list for outputs' mute and lip sync: the row count is the model's output
 * count, the row texts come from stored values, and edits go to the output audio list controller.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Outputs' audio settings: mute and lip sync.
    /// </summary>
    public class FDX2SeriesOutputAudioSettingsListPanel : FDX2SeriesMenuSettingsListPanel
    {
        protected override string[] ColumnHeaders => new[] { "Output", "Mute", "Lip Sync" };

        protected override int Count => ProductModel.Output();

        protected override FDX2SeriesMenuSettingsListController CreateController(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject, PageTree pageTree, DataGridView dataGridView)
        {
            return new FDX2SeriesOutputAudioSettingsListController(unitIDs, videoWallConfiguratorObject, pageTree, dataGridView);
        }

        /// <summary>
        /// Returns only the two setting texts and not the output column. Each stored value is cast
        /// to int, so a value of any other type makes the cast throw. It is then turned into text
        /// for the product model.
        /// </summary>
        protected override object[] GetRowValues(int number)
        {
            return new object[] {
                AudioMuteFactory.ConvertToString(ProductModel, (int)GetValue("OUTPUT_AUDIO_SETTINGS,OUTPUT_MUTE", number)),
                OutputLipSyncFactory.ConvertToString(ProductModel, (int)GetValue("OUTPUT_AUDIO_SETTINGS,OUTPUT_LIP_SYNC", number))
            };
        }

        protected override bool IsEditable(int number)
        {
            return BoardValidater.HasOutputSlotBoard(number);
        }
    }
}

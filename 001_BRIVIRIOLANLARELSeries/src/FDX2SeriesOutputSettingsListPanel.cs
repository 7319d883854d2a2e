/*
 * Supplies a settings list for outputs' HDCP mode, signal format, deep colour and video switching
 * effect: one row count per model output, row texts converted from stored int codes, and the
 * output settings list controller for edits.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using LANLAREL_Series_Multi.Properties;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Outputs' settings: HDCP, signal format, deep colour and video switching effect.
    /// </summary>
    public class FDX2SeriesOutputSettingsListPanel : FDX2SeriesMenuSettingsListPanel
    {
        protected override string[] ColumnHeaders => new[] { "Output", "HDCP", "Signal Format", "Deep Color", Resources.VideoSwitchingEffect };

        protected override int Count => ProductModel.Output();

        protected override FDX2SeriesMenuSettingsListController CreateController(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject, PageTree pageTree, DataGridView dataGridView)
        {
            return new FDX2SeriesOutputSettingsListController(unitIDs, videoWallConfiguratorObject, pageTree, dataGridView);
        }

        protected override object[] GetRowValues(int number)
        {
            // Four of the six settings that the output settings copy transfers are shown here;
            // EDID error output mode and hot plug mask have no column.
            return new object[] {
                OutputHDCPModeFactory.ConvertToString(ProductModel, (int)GetValue("OUTPUT_SETTINGS,HDCP_OUTPUT_MODE", number)),
                SignalFormat.ConvertToString(ProductModel, (int)GetValue("OUTPUT_SETTINGS,SIGNAL_FORMAT", number)),
                DeepColorFactory.ConvertToString(ProductModel, (int)GetValue("OUTPUT_SETTINGS,DEEP_COLOR", number)),
                VideoSwitchingEffect.ConvertToString(ProductModel, (int)GetValue("OUTPUT_SETTINGS,VIDEO_SWITCHING_EFFECT", number))
            };
        }

        /// <summary>
        /// As in the audio panel, and unlike the image and picture adjustment panels, a row needs
        /// an output slot board to be editable.
        /// </summary>
        protected override bool IsEditable(int number)
        {
            return BoardValidater.HasOutputSlotBoard(number);
        }
    }
}

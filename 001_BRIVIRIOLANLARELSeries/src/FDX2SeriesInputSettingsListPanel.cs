/*
 * Lists input settings in a grid with one row per input of the product model. The cells are filled
 * from values read by key and input number, and a row counts as editable only where an input slot
 * board is present.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Inputs' settings: no-input monitoring, HDCP and 3G-SDI dual stream.
    /// </summary>
    public class FDX2SeriesInputSettingsListPanel : FDX2SeriesMenuSettingsListPanel
    {
        protected override string[] ColumnHeaders => new[] { "Input", "No Input Monitoring", "HDCP", "3G-SDI Dual Stream" };

        protected override int Count => ProductModel.Input();

        protected override FDX2SeriesMenuSettingsListController CreateController(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject, PageTree pageTree, DataGridView dataGridView)
        {
            return new FDX2SeriesInputSettingsListController(unitIDs, videoWallConfiguratorObject, pageTree, dataGridView);
        }

        protected override object[] GetRowValues(int number)
        {
            // Each value is unboxed as int before its factory turns it into text, so GetValue must
            // return a boxed int, and the three entries follow the three headers after Input.
            return new object[] {
                InputDetectFactory.ConvertToString(ProductModel, (int)GetValue("INPUT_SETTINGS,NO_INPUT_MONITORING", number)),
                HDCPEnableFactory.ConvertToString(ProductModel, (int)GetValue("INPUT_SETTINGS,HDCP_INPUT_MODE", number)),
                _3GSDIDualStream.ConvertToString(ProductModel, (int)GetValue("INPUT_SETTINGS,_3G-SDI_DUAL_STREAM", number))
            };
        }

        protected override bool IsEditable(int number)
        {
            return BoardValidater.HasInputSlotBoard(number);
        }
    }
}

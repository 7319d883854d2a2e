/*
 * Lists input timing in a grid with one row per input, showing the start position and active area
 * as they are read, with no conversion to text.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Inputs' timing: start position and active area.
    /// </summary>
    public class FDX2SeriesInputTimingListPanel : FDX2SeriesMenuSettingsListPanel
    {
        protected override string[] ColumnHeaders => new[] { "Input", "Start Position", "Active" };

        protected override int Count => ProductModel.Input();

        protected override FDX2SeriesMenuSettingsListController CreateController(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject, PageTree pageTree, DataGridView dataGridView)
        {
            return new FDX2SeriesInputTimingListController(unitIDs, videoWallConfiguratorObject, pageTree, dataGridView);
        }

        protected override object[] GetRowValues(int number)
        {
            return new object[] {
                GetValue("INPUT_TIMING,START_POSITION", number),
                GetValue("INPUT_TIMING,ACTIVE", number)
            };
        }

        protected override bool IsEditable(int number)
        {
            // A row is editable only when the input has both a signal and an input slot board, so
            // a missing signal or a missing board makes it read-only.
            return InputSignalValidater.HasInputSignal(number) && BoardValidater.HasInputSlotBoard(number);
        }
    }
}

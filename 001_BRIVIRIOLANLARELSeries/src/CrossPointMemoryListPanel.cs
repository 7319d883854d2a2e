/*
 * Supplies the base list panel with its column headers, a row count taken from the product model,
 * a crosspoint memory controller for the given units, and the values shown in each numbered row.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// User presets: the input each output takes in each crosspoint memory.
    /// </summary>
    public class CrossPointMemoryListPanel : FDX2SeriesMenuSettingsListPanel
    {
        protected override string[] ColumnHeaders => new[] { "Preset", "Cross Point" };

        /// <summary>
        /// The number of rows follows what the product model reports for crosspoint memories.
        /// </summary>
        protected override int Count => ProductModel.CrossPointMemory();

        protected override FDX2SeriesMenuSettingsListController CreateController(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject, PageTree pageTree, DataGridView dataGridView)
        {
            return new FDX2SeriesCrossPointMemoryListController(unitIDs, videoWallConfiguratorObject, pageTree, dataGridView);
        }

        protected override object[] GetRowValues(int number)
        {
            // Each row reads the crosspoint setting stored under the preset memory path for that
            // row's number.
            return new object[] {
                GetValue("PRESET_MEMORY,EDIT_CROSS_POINT", number)
            };
        }
    }
}

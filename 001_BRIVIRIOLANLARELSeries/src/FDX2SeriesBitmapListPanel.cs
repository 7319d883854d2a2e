/*
 * Shows one grid row per output with its bitmap output and power-on bitmap. It reads raw values by
 * menu key and turns them into text for the model.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Outputs' bitmap settings: bitmap output and power-on bitmap.
    /// </summary>
    public class FDX2SeriesBitmapListPanel : FDX2SeriesMenuSettingsListPanel
    {
        protected override string[] ColumnHeaders => new[] { "Output", "Bitmap Output", "Power On Bitmap" };

        /// <summary>
        /// One row per output, from 1 to the model's output count.
        /// </summary>
        protected override int Count => ProductModel.Output();

        protected override FDX2SeriesMenuSettingsListController CreateController(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject, PageTree pageTree, DataGridView dataGridView)
        {
            return new FDX2SeriesBitmapListController(unitIDs, videoWallConfiguratorObject, pageTree, dataGridView);
        }

        protected override object[] GetRowValues(int number)
        {
            // The values follow the headers after "Output": the raw int from each key becomes the
            // display text for this model.
            return new object[] {
                BitmapOutput.ConvertToString(ProductModel, (int)GetValue("BITMAP,BITMAP_OUTPUT", number)),
                StartupBitmap.ConvertToString(ProductModel, (int)GetValue("BITMAP,POWER_ON_BITMAP", number))
            };
        }

        protected override bool IsEditable(int number)
        {
            // A row can be edited only when its output slot holds a scan converter board.
            return BoardValidater.HasScanConverterSlotBoard(number);
        }
    }
}

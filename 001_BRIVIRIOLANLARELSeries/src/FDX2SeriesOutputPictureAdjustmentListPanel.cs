/*
 * Supplies a settings list for outputs' brightness, contrast and gamma: one row count per model
 * output, row texts from stored values, and the output picture adjustment list controller for
 * edits.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Outputs' picture adjustment: brightness, contrast and gamma.
    /// </summary>
    public class FDX2SeriesOutputPictureAdjustmentListPanel : FDX2SeriesMenuSettingsListPanel
    {
        protected override string[] ColumnHeaders => new[] { "Output", "Brightness", "Contrast", "Gamma" };

        protected override int Count => ProductModel.Output();

        protected override FDX2SeriesMenuSettingsListController CreateController(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject, PageTree pageTree, DataGridView dataGridView)
        {
            return new FDX2SeriesOutputPictureAdjustmentListController(unitIDs, videoWallConfiguratorObject, pageTree, dataGridView);
        }

        protected override object[] GetRowValues(int number)
        {
            // Contrast is read as an RGBColor rather than an int, while brightness and gamma are
            // read as ints. A stored value of another type makes its cast throw.
            return new object[] {
                OutputBrightnessFactory.ConvertToString(ProductModel, (int)GetValue("PICTURE_ADJUSTMENT,OUTPUT_BRIGHTNESS", number)),
                OutputContrastFactory.ConvertToString(ProductModel, (RGBColor)GetValue("PICTURE_ADJUSTMENT,OUTPUT_CONTRAST", number)),
                ImageEffect.OutputGammaFactory.ConvertToString(ProductModel, (int)GetValue("PICTURE_ADJUSTMENT,OUTPUT_GAMMA", number))
            };
        }

        /// <summary>
        /// As in the image panel, a row needs a scan converter slot board to be editable.
        /// </summary>
        protected override bool IsEditable(int number)
        {
            return BoardValidater.HasScanConverterSlotBoard(number);
        }
    }
}

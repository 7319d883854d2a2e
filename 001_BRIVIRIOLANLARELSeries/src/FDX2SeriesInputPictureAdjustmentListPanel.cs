/*
 * Shows one row per input of the product model, with that input's five picture adjustment values.
 * It overrides hooks of FDX2SeriesMenuSettingsListPanel and creates a
 * FDX2SeriesInputPictureAdjustmentListController for the grid.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Inputs' picture adjustment: brightness, contrast, sharpness, hue and saturation.
    /// </summary>
    public class FDX2SeriesInputPictureAdjustmentListPanel : FDX2SeriesMenuSettingsListPanel
    {
        /// <summary>
        /// A new array is built on each access. GetRowValues returns its five values in the order
        /// of the headers that follow Input.
        /// </summary>
        protected override string[] ColumnHeaders => new[] { "Input", "Brightness", "Contrast", "Sharpness", "Hue", "Saturation" };

        /// <summary>
        /// The number of rows follows the model's input count.
        /// </summary>
        protected override int Count => ProductModel.Input();

        protected override FDX2SeriesMenuSettingsListController CreateController(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject, PageTree pageTree, DataGridView dataGridView)
        {
            return new FDX2SeriesInputPictureAdjustmentListController(unitIDs, videoWallConfiguratorObject, pageTree, dataGridView);
        }

        protected override object[] GetRowValues(int number)
        {
            return new object[] {
                GetValue("PICTURE_ADJUSTMENT,INPUT_BRIGHTNESS", number),
                GetValue("PICTURE_ADJUSTMENT,INPUT_CONTRAST", number),
                GetValue("PICTURE_ADJUSTMENT,INPUT_SHARPNESS", number),
                GetValue("PICTURE_ADJUSTMENT,INPUT_HUE", number),
                GetValue("PICTURE_ADJUSTMENT,INPUT_SATURATION", number)
            };
        }

        /// <summary>
        /// A row counts as editable only while HasInputSignal reports a signal for that input
        /// number.
        /// </summary>
        protected override bool IsEditable(int number)
        {
            return InputSignalValidater.HasInputSignal(number);
        }
    }
}

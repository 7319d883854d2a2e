/*
 * Supplies a settings list for outputs' resolution, aspect, test pattern and background colour.
 * The row count is the model's output count, the row texts come from stored values, and edits go
 * to the output image list controller.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using LANLAREL_Series_Multi.Properties;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Outputs' image settings: resolution, aspect, test pattern and background colour.
    /// </summary>
    public class FDX2SeriesOutputImageListPanel : FDX2SeriesMenuSettingsListPanel
    {
        protected override string[] ColumnHeaders => new[] { "Output", "Resolution", Resources.OutputAspect, Resources.TestPattern, Resources.BackgroundColor };

        protected override int Count => ProductModel.Output();

        protected override FDX2SeriesMenuSettingsListController CreateController(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject, PageTree pageTree, DataGridView dataGridView)
        {
            return new FDX2SeriesOutputImageListController(unitIDs, videoWallConfiguratorObject, pageTree, dataGridView);
        }

        protected override object[] GetRowValues(int number)
        {
            // Resolution is shown by its type's combo box text, and aspect and test pattern go
            // through their factories for the product model. The background colour is passed on as
            // stored, without conversion.
            return new object[] {
                ((Resolution)GetValue("OUTPUT_IMAGE,RESOLUTION", number)).Type.ToComboboxText(),
                OutputAspectFactory.ConvertToString(ProductModel, (int)GetValue("OUTPUT_IMAGE,ASPECT_RATIO", number)),
                TestPatternFactory.ConvertToString(ProductModel, (int)GetValue("OUTPUT_IMAGE,TEST_PATTERN", number)),
                GetValue("OUTPUT_IMAGE,BACKGROUND_COLOR", number)
            };
        }

        /// <summary>
        /// Here a row's editability depends on a scan converter slot board, not on the output slot
        /// board that the audio and output settings panels check.
        /// </summary>
        protected override bool IsEditable(int number)
        {
            return BoardValidater.HasScanConverterSlotBoard(number);
        }
    }
}

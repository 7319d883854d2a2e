/*
 * Answers per-window display questions for a multi-view picture box by reading device settings for
 * the device object's product, through a query creator built once in the constructor.
 */
using System.Drawing;
using BRIVIRIO.MultiView;

namespace BRIVIRIO.LANLARELSeries
{
    internal class WindowPictureBoxRuleSet : IWindowPictureBoxRuleSet
    {
        private FDX2SeriesObject FDX2SeriesObject { get; set; }
        private CombinationVideoPanel CombinationVideoPanel { get; set; }

        private ProductModelSettingQueryCreator QueryCreator { get; set; }

        public WindowPictureBoxRuleSet(FDX2SeriesObject fdx2SeriesObject, CombinationVideoPanel combinationVideoPanel)
        {
            this.FDX2SeriesObject = fdx2SeriesObject;
            this.CombinationVideoPanel = combinationVideoPanel;
            this.QueryCreator = new ProductModelSettingQueryCreator(fdx2SeriesObject);
        }

        /// <summary>
        /// Constant 0 for every window; the device is not read.
        /// </summary>
        public int WindowInvisibleValue => 0;

        public int CombinationVideoOutputNumber(int windowNumber)
        {
            // The window number is ignored, so every window reports the panel's one output number.
            return this.CombinationVideoPanel.OutputNumber;
        }

        public Color WindowColor(int windowNumber)
        {
            var motoriseredZoomMagnification = this.QueryCreator.GetQuery("MULTI_WINDOW,BACKGROUND_COLOR");
            // Reads the window's background color setting; the cast below throws if the stored
            // value is not an RGBColor.
            var motoriseredZoomMagnificationValues = motoriseredZoomMagnification.GetValue(this.FDX2SeriesObject.ProductID, windowNumber, 0);
            return ((RGBColor)motoriseredZoomMagnificationValues).ToColor();
        }
    }
}

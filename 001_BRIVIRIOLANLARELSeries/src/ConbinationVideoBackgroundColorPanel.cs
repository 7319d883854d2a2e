using System;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Background colour of a multi-window output: the colour shown where no window covers the
    /// output.
    /// </summary>
    public partial class ConbinationVideoBackgroundColorPanel : UserControl
    {
        public int OutputNumber { get; set; }

        /// <summary>
        /// Raised after a new background colour has been written.
        /// </summary>
        public event EventHandler BackgroundColorChanged;

        private FDX2SeriesObject FDX2SeriesObject { get; set; }
        private ProductModelSettingQueryCreator QueryCreator { get; set; }
        private ProductModelSettingUpdaterCreator UpdaterCreator { get; set; }

        public ConbinationVideoBackgroundColorPanel()
        {
            InitializeComponent();
        }

        public void Subscribe(FDX2SeriesObject fdx2SeriesObject)
        {
            FDX2SeriesObject = fdx2SeriesObject;
            QueryCreator = new ProductModelSettingQueryCreator(fdx2SeriesObject);
            UpdaterCreator = new ProductModelSettingUpdaterCreator(fdx2SeriesObject);
        }

        public void UpdateDisplay()
        {
            var color = (RGBColor)QueryCreator.GetQuery("OUTPUT_IMAGE,BACKGROUND_COLOR").GetValue(FDX2SeriesObject.ProductID, OutputNumber, 0);
            btnBackgroundColor.BackColor = color.ToColor();
        }

        /// <summary>
        /// The output's setting holds a blank colour and a background colour; both take the chosen
        /// colour, as VideoWallMultiViewLinker copies them.
        /// </summary>
        private void btnBackgroundColor_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = btnBackgroundColor.BackColor;
            if (colorDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            var color = new RGBColor(colorDialog1.Color.R, colorDialog1.Color.G, colorDialog1.Color.B);
            UpdaterCreator.GetUpdater("OUTPUT_IMAGE,BACKGROUND_COLOR").Update(FDX2SeriesObject.ProductID, OutputNumber, color, color);
            BackgroundColorChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}

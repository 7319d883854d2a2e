using System;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// The part of the input image that one window of the multi-window output shows: image size and
    /// image position in the unit's values (10000 is the whole image), for the window chosen here.
    /// </summary>
    public partial class WindowImageSettingPanel : UserControl
    {
        /// <summary>
        /// Output number of the multi-window output; its windows are Output to Output + 3.
        /// </summary>
        public int Output { get; set; }

        /// <summary>
        /// Window number of the chosen window (not the number within the output).
        /// </summary>
        public int WindowNumber
        {
            get { return Output + cmbWindow.SelectedIndex; }
        }

        /// <summary>
        /// Raised after the image size and position have been written.
        /// </summary>
        public event EventHandler ValueChanged;

        private FDX2SeriesObject FDX2SeriesObject { get; set; }
        private ProductModelSettingQueryCreator QueryCreator { get; set; }
        private ProductModelSettingUpdaterCreator UpdaterCreator { get; set; }

        public WindowImageSettingPanel()
        {
            InitializeComponent();
            cmbWindow.SelectedIndex = 0;
        }

        /// <summary>
        /// Takes the same arguments as the window settings; the image setting needs only the unit.
        /// </summary>
        public void Subscribe(FDX2SeriesObject fdx2SeriesObject, WindowPriorityUpdater windowPriorityUpdater, WindowSettingQuery windowSettingQuery)
        {
            FDX2SeriesObject = fdx2SeriesObject;
            QueryCreator = new ProductModelSettingQueryCreator(fdx2SeriesObject);
            UpdaterCreator = new ProductModelSettingUpdaterCreator(fdx2SeriesObject);
            SetEventHandler();
        }

        public void UpdateDisplay()
        {
            RemoveEventHandler();

            var query = QueryCreator.GetQuery("MULTI_WINDOW,IMAGE_SIZE");
            var size = (VideoSize)query.GetValue(FDX2SeriesObject.ProductID, WindowNumber, 0);
            var position = (VideoPosition)query.GetValue(FDX2SeriesObject.ProductID, WindowNumber, 1);
            SetValue(numWidth, size.Horizontal);
            SetValue(numHeight, size.Vertical);
            SetValue(numLeft, position.Horizontal);
            SetValue(numTop, position.Vertical);

            SetEventHandler();
        }

        /// <summary>
        /// The limits are the unit's ranges; an unread or invalid setting is shown at the nearest limit.
        /// </summary>
        private static void SetValue(NumericUpDown control, int value)
        {
            control.Value = Math.Max(control.Minimum, Math.Min(control.Maximum, value));
        }

        private void SetEventHandler()
        {
            RemoveEventHandler();
            cmbWindow.SelectedIndexChanged += cmbWindow_SelectedIndexChanged;
            numWidth.ValueChanged += ImageSizeAndPosition_ValueChanged;
            numHeight.ValueChanged += ImageSizeAndPosition_ValueChanged;
            numLeft.ValueChanged += ImageSizeAndPosition_ValueChanged;
            numTop.ValueChanged += ImageSizeAndPosition_ValueChanged;
        }

        private void RemoveEventHandler()
        {
            cmbWindow.SelectedIndexChanged -= cmbWindow_SelectedIndexChanged;
            numWidth.ValueChanged -= ImageSizeAndPosition_ValueChanged;
            numHeight.ValueChanged -= ImageSizeAndPosition_ValueChanged;
            numLeft.ValueChanged -= ImageSizeAndPosition_ValueChanged;
            numTop.ValueChanged -= ImageSizeAndPosition_ValueChanged;
        }

        private void cmbWindow_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateDisplay();
        }

        /// <summary>
        /// Size and position are one setting on the unit, so both are sent together.
        /// </summary>
        private void ImageSizeAndPosition_ValueChanged(object sender, EventArgs e)
        {
            var size = new VideoSize((int)numWidth.Value, (int)numHeight.Value);
            var position = new VideoPosition((int)numLeft.Value, (int)numTop.Value);
            UpdaterCreator.GetUpdater("MULTI_WINDOW,IMAGE_SIZE").Update(FDX2SeriesObject.ProductID, WindowNumber, size, position);
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}

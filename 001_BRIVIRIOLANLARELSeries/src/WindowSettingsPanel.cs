using System;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// One row of WindowSettingAllPanel: the settings of one window of a multi-window output, shown
    /// and entered by value. Position and size are in output pixels, as the window boxes show them.
    /// </summary>
    public partial class WindowSettingsPanel : UserControl
    {
        /// <summary>
        /// Output number of the multi-window output; its windows are Output to Output + 3.
        /// </summary>
        public int Output { get; set; }

        /// <summary>
        /// Window number of this row (not the number within the output).
        /// </summary>
        public int WindowNumber { get; set; }

        /// <summary>
        /// Raised after enable, position, size or border colour has been written. A priority change
        /// is reported by WindowPriorityUpdater.WindowPriorityChanged instead.
        /// </summary>
        public event EventHandler ValueChanged;

        private FDX2SeriesObject FDX2SeriesObject { get; set; }
        private WindowPriorityUpdater WindowPriorityUpdater { get; set; }
        private WindowSettingQuery WindowSettingQuery { get; set; }
        private ProductModelSettingQueryCreator QueryCreator { get; set; }
        private ProductModelSettingUpdaterCreator UpdaterCreator { get; set; }

        public WindowSettingsPanel()
        {
            InitializeComponent();
        }

        public void Subscribe(FDX2SeriesObject fdx2SeriesObject, WindowPriorityUpdater windowPriorityUpdater, WindowSettingQuery windowSettingQuery)
        {
            FDX2SeriesObject = fdx2SeriesObject;
            WindowPriorityUpdater = windowPriorityUpdater;
            WindowSettingQuery = windowSettingQuery;
            QueryCreator = new ProductModelSettingQueryCreator(fdx2SeriesObject);
            UpdaterCreator = new ProductModelSettingUpdaterCreator(fdx2SeriesObject);
            SetEventHandler();
        }

        /// <summary>
        /// Shows the stored values of the window. The limits follow the output resolution: a window
        /// is at least one fifth of the output and at most the whole output.
        /// </summary>
        public void UpdateDisplay()
        {
            RemoveEventHandler();

            lblWindow.Text = (WindowNumber - Output + 1).ToString();
            chkEnable.Checked = WindowSettingQuery.GetWindowInvisible(WindowNumber) != 0;

            numLeft.Maximum = WindowSettingQuery.GetMaximumWindowWidth(WindowNumber);
            numTop.Maximum = WindowSettingQuery.GetMaximumWindowHeight(WindowNumber);
            numWidth.Minimum = WindowSettingQuery.GetMinimumWindowWidth(WindowNumber);
            numWidth.Maximum = WindowSettingQuery.GetMaximumWindowWidth(WindowNumber);
            numHeight.Minimum = WindowSettingQuery.GetMinimumWindowHeight(WindowNumber);
            numHeight.Maximum = WindowSettingQuery.GetMaximumWindowHeight(WindowNumber);
            SetValue(numLeft, WindowSettingQuery.GetWindowHPosition(WindowNumber));
            SetValue(numTop, WindowSettingQuery.GetWindowVPosition(WindowNumber));
            SetValue(numWidth, WindowSettingQuery.GetWindowWidth(WindowNumber));
            SetValue(numHeight, WindowSettingQuery.GetWindowHeight(WindowNumber));

            // A priority the unit reports as unknown (-2) selects nothing.
            cmbPriority.SelectedIndex = cmbPriority.Items.IndexOf(WindowSettingQuery.GetWindowPriority(WindowNumber).ToString());

            var borderColor = (RGBColor)QueryCreator.GetQuery("MULTI_WINDOW,BORDER_COLOR").GetValue(FDX2SeriesObject.ProductID, WindowNumber, 0);
            btnBorderColor.BackColor = borderColor.ToColor();

            SetEventHandler();
        }

        /// <summary>
        /// A value the unit holds outside the limits (an unread or invalid setting) is shown at the
        /// nearest limit.
        /// </summary>
        private static void SetValue(NumericUpDown control, int value)
        {
            control.Value = Math.Max(control.Minimum, Math.Min(control.Maximum, value));
        }

        /// <summary>
        /// Converts output pixels to the unit's setting (10000 is the whole output), kept within the
        /// unit's range as VideoPixelConverter does.
        /// </summary>
        private static int ToSettingValue(decimal pixel, int outputPixel, int minimum)
        {
            return Math.Max(minimum, Math.Min(10000, (int)pixel * 10000 / outputPixel));
        }

        private void SetEventHandler()
        {
            RemoveEventHandler();
            chkEnable.CheckedChanged += chkEnable_CheckedChanged;
            numLeft.ValueChanged += WindowSizeAndPosition_ValueChanged;
            numTop.ValueChanged += WindowSizeAndPosition_ValueChanged;
            numWidth.ValueChanged += WindowSizeAndPosition_ValueChanged;
            numHeight.ValueChanged += WindowSizeAndPosition_ValueChanged;
            cmbPriority.SelectionChangeCommitted += cmbPriority_SelectionChangeCommitted;
            btnBorderColor.Click += btnBorderColor_Click;
        }

        private void RemoveEventHandler()
        {
            chkEnable.CheckedChanged -= chkEnable_CheckedChanged;
            numLeft.ValueChanged -= WindowSizeAndPosition_ValueChanged;
            numTop.ValueChanged -= WindowSizeAndPosition_ValueChanged;
            numWidth.ValueChanged -= WindowSizeAndPosition_ValueChanged;
            numHeight.ValueChanged -= WindowSizeAndPosition_ValueChanged;
            cmbPriority.SelectionChangeCommitted -= cmbPriority_SelectionChangeCommitted;
            btnBorderColor.Click -= btnBorderColor_Click;
        }

        private void chkEnable_CheckedChanged(object sender, EventArgs e)
        {
            UpdaterCreator.GetUpdater("MULTI_WINDOW,WINDOW_ENABLE").Update(FDX2SeriesObject.ProductID, WindowNumber, chkEnable.Checked ? 1 : 0);
            RaiseValueChanged();
        }

        /// <summary>
        /// Size and position are one setting on the unit, so both are sent together.
        /// </summary>
        private void WindowSizeAndPosition_ValueChanged(object sender, EventArgs e)
        {
            var hPixel = WindowSettingQuery.GetOutputHPixel(Output);
            var vPixel = WindowSettingQuery.GetOutputVPixel(Output);
            var size = new VideoSize(ToSettingValue(numWidth.Value, hPixel, 2000), ToSettingValue(numHeight.Value, vPixel, 2000));
            var position = new VideoPosition(ToSettingValue(numLeft.Value, hPixel, 0), ToSettingValue(numTop.Value, vPixel, 0));
            UpdaterCreator.GetUpdater("MULTI_WINDOW,WINDOW_SIZE").Update(FDX2SeriesObject.ProductID, WindowNumber, size, position);
            RaiseValueChanged();
        }

        /// <summary>
        /// The window takes the chosen priority and the window that had it takes this window's old
        /// one; the updater's event redraws the rows and the window boxes.
        /// </summary>
        private void cmbPriority_SelectionChangeCommitted(object sender, EventArgs e)
        {
            WindowPriorityUpdater.ChangeWindowPriority(Output, WindowNumber - Output + 1, cmbPriority.SelectedIndex + 1);
        }

        private void btnBorderColor_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = btnBorderColor.BackColor;
            if (colorDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            var color = new RGBColor(colorDialog1.Color.R, colorDialog1.Color.G, colorDialog1.Color.B);
            UpdaterCreator.GetUpdater("MULTI_WINDOW,BORDER_COLOR").Update(FDX2SeriesObject.ProductID, WindowNumber, color);
            btnBorderColor.BackColor = color.ToColor();
            RaiseValueChanged();
        }

        private void RaiseValueChanged()
        {
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}

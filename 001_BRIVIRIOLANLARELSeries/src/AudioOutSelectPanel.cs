/*
 * User control that ties one output's combo box to the unit's audio-out-select setting. Subscribe
 * must run before UpdateDisplay or any selection, because both use the query and controller it
 * builds. UpdateDisplay copies the stored window number into the combo, and a window the user
 * commits is written back through the controller.
 */
using System;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// 音声ウィンドウ機能関連
    /// Chooses the window of a multi-window output whose audio the output sends.
    /// </summary>
    public partial class AudioOutSelectPanel : UserControl
    {
        /// <summary>
        /// Output number passed to both the query and the controller, so it must be set before
        /// UpdateDisplay or a selection.
        /// </summary>
        public int Output { get; set; }

        private FDX2SeriesObject FDX2SeriesObject { get; set; }
        private ProductModelSettingQueryCreator QueryCreator { get; set; }
        private AudioOutSelectController AudioOutSelectController { get; set; }

        public AudioOutSelectPanel()
        {
            InitializeComponent();
        }

        public void Subscribe(FDX2SeriesObject fdx2SeriesObject)
        {
            FDX2SeriesObject = fdx2SeriesObject;
            QueryCreator = new ProductModelSettingQueryCreator(fdx2SeriesObject);
            AudioOutSelectController = new AudioOutSelectController(fdx2SeriesObject);
            SetEventHandler();
        }

        /// <summary>
        /// The unit holds the window number within the output (1 to 4); any other value selects
        /// nothing.
        /// </summary>
        public void UpdateDisplay()
        {
            RemoveEventHandler();
            var windowNumber = (int)QueryCreator.GetQuery("OUTPUT_AUDIO_SETTINGS,AUDIO_OUT_SELECT").GetValue(FDX2SeriesObject.ProductID, Output, 0);
            // IndexOf returns -1 for a number outside "1" to "4", and index -1 clears the
            // selection; a stored 3 selects index 2.
            cmbWindow.SelectedIndex = cmbWindow.Items.IndexOf(windowNumber.ToString());
            SetEventHandler();
        }

        private void SetEventHandler()
        {
            // Removing before adding keeps exactly one subscription, even though Subscribe and
            // UpdateDisplay both call this.
            RemoveEventHandler();
            cmbWindow.SelectionChangeCommitted += cmbWindow_SelectionChangeCommitted;
        }

        private void RemoveEventHandler()
        {
            cmbWindow.SelectionChangeCommitted -= cmbWindow_SelectionChangeCommitted;
        }

        private void cmbWindow_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Items run "1" to "4" in order, so index plus one is the window number; index 1 sends
            // window 2.
            AudioOutSelectController.SetAudioOutSelect(Output, cmbWindow.SelectedIndex + 1);
        }
    }
}

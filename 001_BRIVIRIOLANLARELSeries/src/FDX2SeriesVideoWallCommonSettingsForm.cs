/*
 * Entry point for a modal dialog that edits the settings shared by the outputs of one video wall
 * group. The static ShowDialog builds the form and passes the device object and group to
 * Subscribe. Subscribe stores them, creates the query and updater factories, fills the target,
 * resolution and aspect lists, and loads the current values. Only after that does it attach the
 * change handlers.
 */
using System;
using System.Windows.Forms;
using BRIVIRIO.MultiViewLegacy;

namespace BRIVIRIO.LANLARELSeries
{
    public partial class FDX2SeriesVideoWallCommonSettingsForm : Form
    {
        /// <summary>
        /// Value carried by the placeholder entry that heads the resolution list.
        /// </summary>
        private readonly int PleaseSelectResolutionValue;

        public FDX2SeriesVideoWallCommonSettingsForm()
        {
            InitializeComponent();
        }

        public static void ShowDialog(FDX2SeriesObject fDX2SeriesObject, MultiDisplayGroup videoWallGroup)
        {
            FDX2SeriesVideoWallCommonSettingsForm form = new();
            form.Subscribe(fDX2SeriesObject, videoWallGroup);
            form.ShowDialog();
        }

        /// <summary>
        /// The lists must be filled before LoadToControls, because loading selects entries by value
        /// or index and reads the target choice.
        /// </summary>
        public void Subscribe(FDX2SeriesObject fDX2SeriesObject, MultiDisplayGroup videoWallGroup)
        {
            FDX2SeriesObject = fDX2SeriesObject;
            VideoWallGroup = videoWallGroup;
            QueryCreator = new ProductModelSettingQueryCreator(fDX2SeriesObject);
            UpdaterCreator = new ProductModelSettingUpdaterCreator(fDX2SeriesObject);

            InitTargetCombobox();
            InitResolutionComboBox();
            InitAspectComboBox();
            LoadToControls();
            SetEventHandler();
        }

        private FDX2SeriesObject FDX2SeriesObject { get; set; }

        private MultiDisplayGroup VideoWallGroup { get; set; }

        private ProductModelSettingQueryCreator QueryCreator { get; set; }

        private ProductModelSettingUpdaterCreator UpdaterCreator { get; set; }

        /// <summary>
        /// Handler for a target change: it re-reads every setting for the newly chosen outputs.
        /// </summary>
        private void LoadToControls(object sender, EventArgs e)
        {
            LoadToControls();
        }

        private void LoadToControls()
        {
            // Handlers are detached while loading, so filling controls from the units does not
            // send those values back as edits.
            RemoveEventHandler();
            LoadResolution();
            LoadAspectRatio();
            LoadTestPattern();
            LoadBackgroundColor();
            LoadOutputBrightness();
            LoadOutputContrast();
            LoadOutputGamma();
            SetEventHandler();
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Unit settings dialog: the menu tree on the left picks which settings page is shown. Every page
    /// works on the same selected units.
    /// </summary>
    public partial class LANLARELSeriesUnitSettingsForm : Form
    {
        #region Properties

        private UnitSettingsController Controller { get; set; } = new UnitSettingsController();

        #endregion

        #region Constructors

        public LANLARELSeriesUnitSettingsForm()
        {
            InitializeComponent();

            // One page per menu of the tree; the preset memory page holds the slot list and the
            // contents of one slot.
            Controller.Register(ProductModelMenu.OutputTiming, outputTimingPanel);
            Controller.Register(ProductModelMenu.OutputSetting, outputSettingPanel);
            Controller.Register(ProductModelMenu.InputTiming, inputTimingPanel);
            Controller.Register(ProductModelMenu.InputSetting, inputSettingPanel);
            Controller.Register(ProductModelMenu.VideoWall, videoWallSettingPanel);
            Controller.Register(ProductModelMenu.Audio, audioOutputPanel);
            Controller.Register(ProductModelMenu.EDID, edidPanel);
            Controller.Register(ProductModelMenu.PresetMemory, pnlPresetMemory);
            Controller.Register(ProductModelMenu.Others, othersPanel);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// In Synchronize mode the units are read before the form opens. Returns false, without
        /// showing the form, when that read fails.
        /// </summary>
        public static bool ShowDialog(IEnumerable<MultiDisplayUnitID> unitIDs, LANLARELSeriesMultiObject lanlarelSeriesObject)
        {
            using (var form = new LANLARELSeriesUnitSettingsForm())
            {
                form.Subscribe(unitIDs, lanlarelSeriesObject);

                if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
                {
                    DisplayStatusCallbackRegister.NotifyStatus(LANLAREL_Series_Multi.Properties.Resources.PleaseWait, Color.Black);

                    if (!form.CanGetStatusFromUnit())
                    {
                        return false;
                    }

                    DisplayStatusCallbackRegister.NotifyStatus("", Color.Black);

                    form.UpdateDisplay();
                }

                form.SubscribePresetMemory(unitIDs, lanlarelSeriesObject);
                form.ShowDialog();
            }

            return true;
        }

        /// <summary>
        /// Each page loads the stored values of the units when subscribed. The preset memory page
        /// is subscribed apart, once the units have answered.
        /// </summary>
        public void Subscribe(IEnumerable<MultiDisplayUnitID> unitIDs, LANLARELSeriesMultiObject lanlarelSeriesObject)
        {
            outputTimingPanel.Subscribe(unitIDs, lanlarelSeriesObject);
            outputSettingPanel.Subscribe(unitIDs, lanlarelSeriesObject);
            inputTimingPanel.Subscribe(unitIDs, lanlarelSeriesObject);
            inputSettingPanel.Subscribe(unitIDs, lanlarelSeriesObject);
            videoWallSettingPanel.Subscribe(unitIDs, lanlarelSeriesObject);
            audioOutputPanel.Subscribe(unitIDs, lanlarelSeriesObject);
            edidPanel.Subscribe(unitIDs, lanlarelSeriesObject);
            othersPanel.Subscribe(unitIDs, lanlarelSeriesObject);
        }

        /// <summary>
        /// Reads every page's settings from the units and stops at the first page that fails.
        /// </summary>
        public bool CanGetStatusFromUnit()
        {
            return outputTimingPanel.GetStatus()
                && outputSettingPanel.GetStatus()
                && inputTimingPanel.GetStatus()
                && inputSettingPanel.GetStatus()
                && videoWallSettingPanel.GetStatus()
                && audioOutputPanel.GetStatus()
                && edidPanel.GetStatus()
                && othersPanel.GetStatus();
        }

        public void UpdateDisplay()
        {
            outputTimingPanel.UpdateDisplay();
            outputSettingPanel.UpdateDisplay();
            inputTimingPanel.UpdateDisplay();
            inputSettingPanel.UpdateDisplay();
            videoWallSettingPanel.UpdateDisplay();
            audioOutputPanel.UpdateDisplay();
            edidPanel.UpdateDisplay();
            othersPanel.UpdateDisplay();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// In Synchronize mode this reads the preset memory names and the contents of slot 1;
        /// a failed read of the contents throws IOException.
        /// </summary>
        private void SubscribePresetMemory(IEnumerable<MultiDisplayUnitID> unitIDs, LANLARELSeriesMultiObject lanlarelSeriesObject)
        {
            presetMemoryPanel.Subscribe(unitIDs, lanlarelSeriesObject);
            presetMemorySettingPanel.Subscribe(unitIDs, lanlarelSeriesObject);
        }

        private void LANLARELSeriesUnitSettingsForm_Load(object sender, EventArgs e)
        {
            // Selecting the first menu raises AfterSelect, which shows its page.
            treeView.SelectedNode = treeView.Nodes[0];
        }

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Controller.SwitchDisplay((ProductModelMenu)e.Node.Tag);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}

/*
 * Shows and sets the external-sync mode for a set of display units through a three-item drop-down
 * list. Subscribe stores the unit IDs and the shared ProductModelUnits store, creates a
 * VideoWallSettingPanelController and fills the list. UpdateDisplay refills it later. The selected
 * index is read from the store by key, and each user change is passed to the controller as that
 * same index. The change handler is attached only after loading, so setting the index from the
 * store is not passed to the controller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    public class VideoWallSettingPanel : UserControl
    {
        private IContainer components;

        private Label label5;

        private ComboBox cmbExternalSync;

        private VideoWallSettingPanelController Controller
        {
            get;
            set;
        }

        private ProductModelUnitGroup ProductModelUnits
        {
            get;
            set;
        }

        private IEnumerable<MultiDisplayUnitID> UnitIDs
        {
            get;
            set;
        }

        public VideoWallSettingPanel()
        {
            this.InitializeComponent();
        }
        
        public bool GetStatus()
        {
            return Controller.GetStatus();
        }

        public void UpdateDisplay()
        {
            // In Synchronize mode a refresh happens only when GetStatus returns true; other modes
            // always reload.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                if (!this.GetStatus())
                {
                    return;
                }
            }

            this.LoadControls();
        }

        private void VideoWallSettingPanel_Load(object sender, EventArgs e)
        {

        }

        private void AudioOutputPanel_Load(object sender, EventArgs e)
        {

        }

        public void Subscribe(IEnumerable<MultiDisplayUnitID> unitIDs, LANLARELSeriesMultiObject lanlarelSeriesObject)
        {
            this.UnitIDs = unitIDs;

            this.ProductModelUnits = lanlarelSeriesObject.ProductModelUnits;

            this.Controller = new VideoWallSettingPanelController(unitIDs, lanlarelSeriesObject);
            
            this.LoadControls();
        }

        private void LoadControls()
        {
            this.RemoveEventHandler();

            this.LoadExternalSync();

            this.SetEventHandler();
        }

        private void SetEventHandler()
        {
            // Removing before adding keeps a single subscription however many times LoadControls
            // runs; InitializeComponent never attaches this handler.
            this.RemoveEventHandler();

            this.cmbExternalSync.SelectedIndexChanged += this.CmbExternalSync_SelectedIndexChanged;

        }

        private void RemoveEventHandler()
        {
            this.cmbExternalSync.SelectedIndexChanged -= this.CmbExternalSync_SelectedIndexChanged;
        }

        private void LoadExternalSync()
        {
            object value = null;

            string productidspartindfsseries = this.UnitIDs.ToProductIDsPartInLANLARELSeries();

            string path = BRIVIRIOAsidePath.CreatePath(ProductModelMenu.VideoWall.ToID(), VideoWallMenu.ExternalSync.ToID());

            // The key joins the unit-ID part and the VideoWall/ExternalSync menu path with a
            // comma.
            string key = productidspartindfsseries + "," + path;

            if (ProductModelUnits.TryGetMatchValue(key, out value))
            {
                // A null stored value selects index 1, as a missing key does below; any other
                // number is used as the index directly, so it must be 0, 1 or 2 for the three list
                // items.
                var intValue = value == null ? 1 : (int)value;
                this.cmbExternalSync.SelectedIndex = intValue;
            }
            else
            {
                this.cmbExternalSync.SelectedIndex = 1;
            }
        }

        private void CmbExternalSync_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The list position itself is the value handed to the controller, so reordering
                // the resource items changes what is sent.
                this.Controller.UpdateExternalSync(this.cmbExternalSync.SelectedIndex);
            }
            catch (IOException)
            {
                // Only an IOException is reported here; the combo box keeps the new selection
                // either way.
                MessageBox.Show(LANLAREL_Series_Multi.Properties.Resources.CommunicationError, LANLAREL_Series_Multi.Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VideoWallSettingPanel));
            this.label5 = new Label();
            this.cmbExternalSync = new ComboBox();
            this.SuspendLayout();
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // cmbExternalSync
            // 
            resources.ApplyResources(this.cmbExternalSync, "cmbExternalSync");
            this.cmbExternalSync.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbExternalSync.FormattingEnabled = true;
            this.cmbExternalSync.Items.AddRange(new object[] {
                resources.GetString("cmbExternalSync.Items"),
                resources.GetString("cmbExternalSync.Items1"),
                resources.GetString("cmbExternalSync.Items2")});
            this.cmbExternalSync.Name = "cmbExternalSync";
            // 
            // VideoWallSettingPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbExternalSync);
            this.Name = "VideoWallSettingPanel";
            this.Load += this.VideoWallSettingPanel_Load;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}

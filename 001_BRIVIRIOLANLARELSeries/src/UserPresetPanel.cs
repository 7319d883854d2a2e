/*
 * Hosts one cross-point memory list panel. Subscribe passes the unit IDs and configurator object
 * on to that child, and refreshing this panel simply asks the child to refresh its own display.
 * The panel itself shows no setting values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace BRIVIRIO.LANLARELSeries
{
    public class UserPresetPanel : UserControl, IUpdatableDisplay, IVideoWallConfiguratorObserverable
    {
        private IContainer components = null;
        private CrossPointMemoryListPanel crossPointMemoryListPanel1;

        #region Globals
        private VideoWallConfiguratorObject VideoWallConfiguratorObject { get; set; }
        private ProductModelSettingUpdaterCreator UpdaterCreator { get; set; }
        private IEnumerable<MultiDisplayUnitID> UnitIDs { get; set; }
        private ProductModelSettingQueryCreator ProductModelSettingQueryCreator { get; set; }
        #endregion

        /// <summary>
        /// 前景色(文字色).
        /// </summary>
        public override Color ForeColor { get { return base.ForeColor; } set { base.ForeColor = value; } }

        /// <summary>
        /// パネルにオブジェクトをセットします.
        /// </summary>
        public void Subscribe(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject)
        {
            this.UnitIDs = unitIDs;
            this.VideoWallConfiguratorObject = videoWallConfiguratorObject;
            this.UpdaterCreator = new ProductModelSettingUpdaterCreator(this.VideoWallConfiguratorObject);
            this.ProductModelSettingQueryCreator = new ProductModelSettingQueryCreator(videoWallConfiguratorObject);
            // The child is subscribed before LoadToControls, so the update that follows sees the
            // objects it was given.
            this.crossPointMemoryListPanel1.Subscribe(unitIDs, videoWallConfiguratorObject);
            this.LoadToControls();
        }

        public void UpdateDisplay()
        {
            // Has the same effect as the load at the end of Subscribe and can be called again at
            // any time to refresh the child.
            LoadToControls();
        }

        private void LoadToControls()
        {
            LoadCrossPointMemory();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UserPresetPanel()
        {
            InitializeComponent();
        }

        private void UserPresetPanel_Load(object sender, EventArgs e)
        {
        }

        private void LoadCrossPointMemory()
        {
            // All the refresh work is left to the child panel.
            this.crossPointMemoryListPanel1.UpdateDisplay();
        }

        /// <summary>
        /// Disposes the designer components before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The child's fore color is set to black explicitly, so it does not
        /// inherit a ForeColor set on this panel.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UserPresetPanel));
            this.crossPointMemoryListPanel1 = new CrossPointMemoryListPanel();
            this.SuspendLayout();
            // 
            // crossPointMemoryListPanel1
            // 
            resources.ApplyResources(this.crossPointMemoryListPanel1, "crossPointMemoryListPanel1");
            this.crossPointMemoryListPanel1.ForeColor = Color.Black;
            this.crossPointMemoryListPanel1.Name = "crossPointMemoryListPanel1";
            // 
            // UserPresetPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.crossPointMemoryListPanel1);
            this.Name = "UserPresetPanel";
            this.Load += new EventHandler(this.UserPresetPanel_Load);
            this.ResumeLayout(false);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Shows the cells selected on the wall (position, unit address, input and output aspect) and
    /// opens the unit settings, front and bezel forms for them. Hidden while nothing is selected.
    /// </summary>
    public partial class DisplayMonitorViewPanel : UserControl
    {
        #region プロパティ
        private LANLARELSeriesMultiObject LANLARELSeriesObject { get; set; }
        private LANLARELSeriesDisplayMonitorViewController Controller { get; set; }
        public MultiDisplayGroup Group { get; set; }
        /// <summary>
        /// Owner of the child forms opened from this panel.
        /// </summary>
        public new Form ParentForm { get; set; }
        private SelectedVideoWallPictureBoxPositionCollection _SelectedPositions { get; set; }
        private SelectedVideoWallPictureBoxPositionCollection SelectedPositions
        {
            get { return _SelectedPositions; }
            set
            {
                // Every selection change refreshes visibility and the controls.
                _SelectedPositions = value;
                DisplayMonitorPicturesChanged();
            }
        }
        private DisplayMonitorViewStatus ViewStatus
        {
            get
            {
                if (SelectedPositions == null || SelectedPositions.Count == 0) { return DisplayMonitorViewStatus.NotSelect; }
                if (SelectedPositions.Count == 1) { return DisplayMonitorViewStatus.SingleSelect; }
                return DisplayMonitorViewStatus.MultiSelect;
            }
        }
        /// <summary>
        /// Null when nothing is selected or any selected cell has no unit linked.
        /// </summary>
        private List<MultiDisplayUnitID> MultiDisplayUnitIDs
        {
            get
            {
                if (SelectedPositions == null || !SelectedPositions.Linked) { return null; }
                return SelectedPositions.Select(s => s.ID).ToList();
            }
        }
        #endregion

        #region コンストラクタ
        public DisplayMonitorViewPanel()
        {
            InitializeComponent();
            Controller = new LANLARELSeriesDisplayMonitorViewController();
            // The item positions are the values stored and sent, so the lists are taken from the
            // context menus that send the same values.
            AddItems(cmbInputAspect, new InputAspectToolStripMenuItem());
            AddItems(cmbOutputAspect, new OutputAspectToolStripMenuItem());
            // Nothing is selected yet, so the panel starts hidden.
            DisplayMonitorPicturesChanged();
            SetEventHandler();
        }
        #endregion

        #region public メソッド
        /// <summary>
        /// Must run before the wall raises selection changes.
        /// </summary>
        public void Subscribe(LANLARELSeriesMultiObject lanlarelSeriesObject, VideoWallPictureBox pictureBox, VideoWallCreatorRectangleManager manager)
        {
            LANLARELSeriesObject = lanlarelSeriesObject;
            Controller.Subscribe(lanlarelSeriesObject, manager);
            pictureBox.SelectChanged += SetSelectedPositions;
        }

        public void UpdateControls()
        {
            if (ViewStatus == DisplayMonitorViewStatus.NotSelect) { return; }

            // Handlers are detached while the combo boxes are refreshed, so showing a value does
            // not send it back to the units.
            RemoveEventHandler();
            UpdateLabels();
            SetAspectComboBox(cmbInputAspect, ProductModelMenu.InputTiming, InputTimingMenu.InputAspect.ToID());
            SetAspectComboBox(cmbOutputAspect, ProductModelMenu.OutputTiming, OutputTimingMenu.OutputAspect.ToID());
            bool linked = MultiDisplayUnitIDs != null;
            cmbInputAspect.Enabled = linked;
            cmbOutputAspect.Enabled = linked;
            btnUnitSetting.Enabled = linked;
            btnFrontSetting.Enabled = linked;
            // Bezel correction works on one cell, linked or not.
            btnBezel.Enabled = ViewStatus == DisplayMonitorViewStatus.SingleSelect;
            SetEventHandler();
        }
        #endregion

        #region メソッド
        private void DisplayMonitorPicturesChanged()
        {
            if (ViewStatus == DisplayMonitorViewStatus.NotSelect) { this.Visible = false; return; }
            this.Visible = true;
            UpdateControls();
        }

        private void UpdateLabels()
        {
            if (ViewStatus == DisplayMonitorViewStatus.MultiSelect)
            {
                lblVideoWallPositionValue.Text = LANLAREL_Series_Multi.Properties.Resources.SelectVariousValues;
                lblIPAddressValue.Text = LANLAREL_Series_Multi.Properties.Resources.SelectVariousValues;
                return;
            }
            var selected = SelectedPositions[0];
            lblVideoWallPositionValue.Text = LANLAREL_Series_Multi.Properties.Resources.Horizontal + ":" + selected.Position.Horizontal + " " + LANLAREL_Series_Multi.Properties.Resources.Vertical + ":" + selected.Position.Vertical;
            lblIPAddressValue.Text = selected.ID == null ? LANLAREL_Series_Multi.Properties.Resources.UnLinkedIPAddress : selected.ID.IPAddress;
        }

        /// <summary>
        /// Shows the value the selected units share; no selection in the list when they differ or
        /// a cell is unlinked.
        /// </summary>
        private void SetAspectComboBox(ComboBox comboBox, ProductModelMenu menu, string item)
        {
            var ids = MultiDisplayUnitIDs;
            object value = null;
            string path = ids == null ? null : ids.ToProductIDsPartInLANLARELSeries() + "," + BRIVIRIOAsidePath.CreatePath(menu.ToID(), item, "1");
            if (path != null && LANLARELSeriesObject.ProductModelUnits.TryGetMatchValue(path, out value) && value is int && (int)value < comboBox.Items.Count)
            {
                comboBox.SelectedIndex = (int)value;
            }
            else
            {
                comboBox.SelectedIndex = -1;
            }
        }

        private static void AddItems(ComboBox comboBox, ToolStripMenuItem menu)
        {
            foreach (ToolStripItem item in menu.DropDownItems)
            {
                comboBox.Items.Add(item.Text);
            }
        }

        private void SetSelectedPositions(object sender, VideoWallSelectChangedEventArgs e)
        {
            SelectedPositions = e.SelectedID;
        }

        private void ShowCommunicationError()
        {
            MessageBox.Show(LANLAREL_Series_Multi.Properties.Resources.CommunicationError
             , LANLAREL_Series_Multi.Properties.Resources.ApplicationName
             , MessageBoxButtons.OK
             , MessageBoxIcon.Error);
        }
        #endregion

        #region イベント処理
        private void cmbInputAspect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (MultiDisplayUnitIDs == null || cmbInputAspect.SelectedIndex < 0) { return; }
            Controller.SetInputAspect(MultiDisplayUnitIDs, cmbInputAspect.SelectedIndex);
        }

        private void cmbOutputAspect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (MultiDisplayUnitIDs == null || cmbOutputAspect.SelectedIndex < 0) { return; }
            Controller.SetOutputAspect(MultiDisplayUnitIDs, cmbOutputAspect.SelectedIndex);
        }

        // 端末情報ボタンイベント処理
        private void btnUnitSetting_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Controller.OpenUnitSettingForm(MultiDisplayUnitIDs))
                {
                    ShowCommunicationError();
                }
            }
            catch (IOException)
            {
                ShowCommunicationError();
            }
            // The dialog may have changed the aspects shown here.
            UpdateControls();
        }

        // フロント可変 ボタンイベント処理
        private void btnFrontSetting_Click(object sender, EventArgs e)
        {
            if (!Controller.OpenFrontForm(MultiDisplayUnitIDs, ParentForm, Group.Name))
            {
                ShowCommunicationError();
            }
        }

        // ベゼル補正ボタンイベント処理
        private void btnBezel_Click(object sender, EventArgs e)
        {
            if (ViewStatus != DisplayMonitorViewStatus.SingleSelect) { return; }
            VideoWallPosition position = SelectedPositions[0].Position;
            // Monitors are indexed as [Horizontal, Vertical].
            MultiDisplayMonitor monitor = Group.Monitors[position.Horizontal, position.Vertical];
            Controller.OpenBezelForm(Group, monitor);
        }

        private void Painting(object sender, PaintEventArgs e)
        {
            // The same translucent tint as the FDX2 panel, drawn over the clip rectangle.
            using (SolidBrush sb = new SolidBrush(Color.FromArgb(120, Color.SkyBlue)))
            {
                e.Graphics.FillRectangle(sb, e.ClipRectangle);
            }
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            groupBox1.ForeColor = ForeColor;
        }
        #endregion

        #region イベントハンドラ設定
        private void SetEventHandler()
        {
            // Detaching first keeps each handler attached once.
            RemoveEventHandler();
            this.cmbInputAspect.SelectedIndexChanged += new EventHandler(this.cmbInputAspect_SelectedIndexChanged);
            this.cmbOutputAspect.SelectedIndexChanged += new EventHandler(this.cmbOutputAspect_SelectedIndexChanged);
        }

        private void RemoveEventHandler()
        {
            this.cmbInputAspect.SelectedIndexChanged -= new EventHandler(this.cmbInputAspect_SelectedIndexChanged);
            this.cmbOutputAspect.SelectedIndexChanged -= new EventHandler(this.cmbOutputAspect_SelectedIndexChanged);
        }
        #endregion
    }
}

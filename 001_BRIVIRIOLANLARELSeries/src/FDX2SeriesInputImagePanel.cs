/*
 * Edits the input aspect of one input number, 1 to 16, through a drop-down list. LoadControls
 * detaches the change handler, enables the combo only when the input has a signal and a board in
 * its slot, selects the stored value, and then reattaches the handler. This keeps loading from
 * writing back to the unit. When the user picks a value, its index is sent to the controller and
 * the combo is then set to whatever the stored settings hold. GetStatus asks the controller to
 * read the input settings from the unit for the current number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesInputImagePanel : UserControl, IChannelSettingPanel, IGettableStatus, IUpdatableDisplay, IVideoWallConfiguratorObserverable
    {
        private IContainer components = null;
        internal ComboBox cmbInputAspect;
        internal Label lblInputAspect;

        private FDX2SeriesInputImageController Controller { get; set; }
        private IEnumerable<MultiDisplayUnitID> UnitIDs { get; set; }
        /// <summary>
        /// Starts at 1, so the panel shows input 1 until Number is set.
        /// </summary>
        private int _Number { get; set; } = 1;
        private ProductModelSettingQueryCreator ProductModelSettingQueryCreator { get; set; }
        private InputSignalValidater InputSignalValidater { get; set; }
        private BoardValidater BoardValidater { get; set; }

        /// <summary>
        /// 入力番号(1~16)
        /// </summary>
        public int Number
        {
            set
            {
                // Setting Number reloads the display, which reads the validators. It must
                // therefore come after Subscribe, or they are still null.
                this._Number = value;
                UpdateDisplay();
            }
            get
            {
                return this._Number;
            }
        }

        public FDX2SeriesInputImagePanel()
        {
            InitializeComponent();
        }

        public void Subscribe(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject)
        {
            this.UnitIDs = unitIDs;
            this.Controller = new FDX2SeriesInputImageController(unitIDs, videoWallConfiguratorObject);
            this.ProductModelSettingQueryCreator = new ProductModelSettingQueryCreator(videoWallConfiguratorObject);
            this.InputSignalValidater = new InputSignalValidater(unitIDs.ToList(), this.ProductModelSettingQueryCreator);
            this.BoardValidater = new BoardValidater(unitIDs.ToList(), this.ProductModelSettingQueryCreator);
            LoadControls();
        }

        private void InputImagePanel_Load(object sender, EventArgs e)
        {
        }

        public bool GetStatus()
        {
            // Returns the controller's success flag unchanged.
            bool succeeded = Controller.GetInputSettingFromUnit(Number);
            return succeeded;
        }

        public void UpdateDisplay()
        {
            LoadControls();
        }

        private void SetInputAspect(object sedner, EventArgs e)
        {
            // The combo index is used as the aspect value itself, so the item order must match the
            // value numbering. Index 3 sends aspect 3.
            Controller.SetInputAspect(Number, this.cmbInputAspect.SelectedIndex);

            // The combo then shows the stored value, which stays the old one when the unit refused.
            object valueMatched = null;
            var query = ProductModelSettingQueryCreator.GetQuery("INPUT_IMAGE,INPUT_ASPECT");
            // When the query finds no matching value, the combo keeps the user's pick.
            if (!query.TryGetMatchValue(UnitIDs, Number, ref valueMatched)) return;

            int value = (int)valueMatched;
            // The handler is still attached here. If the stored value differs from the picked
            // index, this assignment raises SelectedIndexChanged again and sends the stored value
            // once more.
            this.cmbInputAspect.SelectedIndex = value;
        }

        private void SetEventHandler()
        {
            //イベントハンドラの設定
            RemoveEventHandler();//ハンドラの重複を予防する

            this.cmbInputAspect.SelectedIndexChanged += SetInputAspect;
        }

        private void RemoveEventHandler()
        {
            //イベントハンドラの削除
            this.cmbInputAspect.SelectedIndexChanged -= SetInputAspect;
        }

        /// <summary>
        /// Load values to controls.
        /// </summary>
        public void LoadControls()
        {
            // The handler is detached before selecting, so that showing the stored value is not
            // taken as a user change and sent to the unit.
            RemoveEventHandler();
            ChangeEnableToControls();
            LoadInputAspect();
            SetEventHandler();
        }

        private void LoadInputAspect()
        {
            // For an invalid input, the combo stays disabled and keeps its last selection.
            if (!this.IsValid()) return;

            object valueMatched = null;
            var query = ProductModelSettingQueryCreator.GetQuery("INPUT_IMAGE,INPUT_ASPECT");
            if (!query.TryGetMatchValue(UnitIDs, Number, ref valueMatched)) return;

            int value = (int)valueMatched;
            // The value must lie between -1 and 10 to fit the combo's 11 items, or ComboBox
            // throws.
            this.cmbInputAspect.SelectedIndex = value;
        }

        private bool IsValid()
        {
            // Both an input signal and a board in the input's slot are needed for the aspect to be
            // edited.
            if (this.InputSignalValidater.HasInputSignal(Number) == false)
                return false;

            if (this.BoardValidater.HasInputSlotBoard(Number) == false)
                return false;

            return true;
        }

        private void ChangeEnableToControls()
        {
            this.cmbInputAspect.Enabled = IsValid();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. DropDownList limits the choice to the 11 items loaded from resources,
        /// whose order gives the aspect values.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FDX2SeriesInputImagePanel));
            this.cmbInputAspect = new ComboBox();
            this.lblInputAspect = new Label();
            this.SuspendLayout();
            // 
            // cmbInputAspect
            // 
            resources.ApplyResources(this.cmbInputAspect, "cmbInputAspect");
            this.cmbInputAspect.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbInputAspect.FormattingEnabled = true;
            this.cmbInputAspect.Items.AddRange(new object[] {
            resources.GetString("cmbInputAspect.Items"),
            resources.GetString("cmbInputAspect.Items1"),
            resources.GetString("cmbInputAspect.Items2"),
            resources.GetString("cmbInputAspect.Items3"),
            resources.GetString("cmbInputAspect.Items4"),
            resources.GetString("cmbInputAspect.Items5"),
            resources.GetString("cmbInputAspect.Items6"),
            resources.GetString("cmbInputAspect.Items7"),
            resources.GetString("cmbInputAspect.Items8"),
            resources.GetString("cmbInputAspect.Items9"),
            resources.GetString("cmbInputAspect.Items10")});
            this.cmbInputAspect.Name = "cmbInputAspect";
            // 
            // lblInputAspect
            // 
            resources.ApplyResources(this.lblInputAspect, "lblInputAspect");
            this.lblInputAspect.ForeColor = SystemColors.ControlText;
            this.lblInputAspect.Name = "lblInputAspect";
            // 
            // FDX2SeriesInputImagePanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.cmbInputAspect);
            this.Controls.Add(this.lblInputAspect);
            this.Name = "FDX2SeriesInputImagePanel";
            this.Load += new EventHandler(this.InputImagePanel_Load);
            this.ResumeLayout(false);
        }
    }
}

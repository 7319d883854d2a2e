/*
 * A WinForms panel for the video wall monitors that are currently selected. It shows their
 * position, an output-channel combo box, a front-setting button and a bezel button. Subscribe must
 * run after construction: it links the panel to a device object and to the parent wall's selection
 * event. A selection change goes through the SelectedPositions setter, which hides the panel or
 * refreshes every control. A device status update rebuilds the combo box items. Code that sets
 * control values from code always detaches the combo and button handlers first, so those changes
 * do not fire the handlers again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LANLAREL_Series_Multi.Properties;
using System.IO;

namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesDisplayViewPanel : UserControl
    {
        #region プロパティ
        /// <summary>
        /// Null until Subscribe runs; IsConnected treats a null object as not connected.
        /// </summary>
        private FDX2SeriesObject FDX2SeriesObject { get; set; }
        /// <summary>
        /// Created in the constructor because Subscribe calls Controller.Subscribe and needs an
        /// existing instance.
        /// </summary>
        private FDX2SeriesDisplayMonitorViewController Controller { get; set; }
        private ProductModelSettingQueryCreator ProductModelSettingQueryCreator { get; set; }
        /// <summary>
        /// Must be set before the buttons or the combo box are used, because their handlers look up
        /// monitors in Group.Monitors.
        /// </summary>
        public MultiDisplayGroup Group
        {
            get { return _Group; }
            set { _Group = value; }
        }
        /// <summary>
        /// button1_Click passes base.ParentForm, the form that contains the control, not the value
        /// stored here.
        /// </summary>
        public Form ParentForm { get; set; }
        public IVideoWallControl ParentControl { get; private set; }
        #endregion

        #region コントロールイベント(publicにしても良い)
        /// <summary>
        /// The device's connection changes re-evaluate whether the combo box is enabled, and status
        /// updates rebuild its items. Each call adds another handler for each of these events.
        /// </summary>
        public void Subscribe(FDX2SeriesObject fdxSeriesObject, IVideoWallControl parentControl,VideoWallCreatorRectangleManager manager)
        {
            FDX2SeriesObject = fdxSeriesObject;
            FDX2SeriesObject.IsConnectedChanged += new EventHandler(ChangeEnableToOutputComboBox);
            FDX2SeriesObject.IsStatusUpdated += new EventHandler(InitOutputCombobox);
            ProductModelSettingQueryCreator = new ProductModelSettingQueryCreator(fdxSeriesObject);
            Controller.Subscribe(fdxSeriesObject,manager);
            ParentControl = parentControl;
            ParentControl.SelectChanged += new EventHandler<VideoWallSelectChangedEventArgs>(SetSelectedPositions);
        }
        #endregion

        #region public メソッド
        /// <summary>
        /// Handlers are removed first because SetValueToOutputComboBox sets SelectedValue.
        /// Otherwise that would fire cmbOutput_SelectedIndexChanged, which itself calls
        /// UpdateControls.
        /// </summary>
        public void UpdateControls()
        {
            RemoveEventHandler();
            UpdateLabel();
            UpdateOutputComboBox();
            UpdateOpenFrontSettingFormButton();
            UpdateOpenBezelFormButton();
            SetEventHandler();
        }
        #endregion

        #region プロパティ
        private SelectedVideoWallPictureBoxPositionCollection _SelectedPositions { get; set; }
        /// <summary>
        /// Every assignment, including null or the same collection, hides the panel or runs a full
        /// UpdateControls.
        /// </summary>
        private SelectedVideoWallPictureBoxPositionCollection SelectedPositions
        {
            get
            {
                return _SelectedPositions;
            }
            set
            {
                _SelectedPositions = value;
                DisplayMonitorPicturesChanged();
            }
        }
        /// <summary>
        /// Null gives NotSelect and exactly one item gives SingleSelect. Any other count, including
        /// an empty collection, gives MultiSelect.
        /// </summary>
        private DisplayMonitorViewStatus ViewStatus
        {
            get
            {
                if (SelectedPositions == null) { return DisplayMonitorViewStatus.NotSelect; }
                if (SelectedPositions.Count == 1) { return DisplayMonitorViewStatus.SingleSelect; }
                return DisplayMonitorViewStatus.MultiSelect;
            }
        }
        private MultiDisplayGroup _Group { get; set; }
        #endregion

        #region メソッド
        /// <summary>
        /// During construction the selection is null, so the panel starts hidden until the first
        /// selection arrives.
        /// </summary>
        private void DisplayMonitorPicturesChanged()
        {
            if (ViewStatus == DisplayMonitorViewStatus.NotSelect) { this.Visible = false; return; }
            this.Visible = true;
            UpdateControls();
        }
        /// <summary>
        /// If any selected position lacks an ID, the whole result is null. For example, three tiles
        /// with one unlinked disable the front-setting button.
        /// </summary>
        private List<MultiDisplayUnitID> MultiDisplayUnitIDs
        {
            get
            {
                if (SelectedPositions == null) { return null; }
                if (SelectedPositions.Any(s => ( s.ID == null)))
                {
                    return null;
                }
                return SelectedPositions.Select(s => (s.ID)).ToList();
            }
        }
        private bool IsConnected()
        {
            if (FDX2SeriesObject == null) { return false; }
            return FDX2SeriesObject.IsConnected;
        }
        /// <summary>
        /// True only when every selected position carries an ID.
        /// </summary>
        private bool IsHasLinkID()
        {
            return MultiDisplayUnitIDs != null;
        }
        #endregion

        #region イベント処理
        // フロント可変 ボタンイベント処理
        private void button1_Click(object sender, EventArgs e)
        {
            // A false result from the controller is reported as a communication error.
            if (!Controller.OpenFrontForm(MultiDisplayUnitIDs, base.ParentForm, Group.Name))
            {
                MessageBox.Show(LANLAREL_Series_Multi.Properties.Resources.CommunicationError
                 , LANLAREL_Series_Multi.Properties.Resources.ApplicationName
                 , MessageBoxButtons.OK
                 , MessageBoxIcon.Error);
            }
        }

        // 端末情報ボタンイベント処理
        private void buttonUnitSetting_Click(object sender, EventArgs e)
        {
            // An IOException thrown while opening the form is reported with the same message as a
            // false result.
            try
            {
                if (!Controller.OpenUnitSettingForm(MultiDisplayUnitIDs))
                {
                    MessageBox.Show(LANLAREL_Series_Multi.Properties.Resources.CommunicationError
                     , LANLAREL_Series_Multi.Properties.Resources.ApplicationName
                     , MessageBoxButtons.OK
                     , MessageBoxIcon.Error);
                }
            }
            catch (IOException)
            {
                MessageBox.Show(LANLAREL_Series_Multi.Properties.Resources.CommunicationError
                 , LANLAREL_Series_Multi.Properties.Resources.ApplicationName
                 , MessageBoxButtons.OK
                 , MessageBoxIcon.Error);
            }
        }

        // ベゼル補正ボタンイベント処理
        private void buttonBezel_Click(object sender, EventArgs e)
        {
            // Bezel correction works on one monitor only, found in the group's grid by its
            // horizontal and vertical position.
            if (ViewStatus == DisplayMonitorViewStatus.SingleSelect)
            {
                VideoWallPictureBoxPosition position = SelectedPositions[0];
                MultiDisplayMonitor monitor = Group.Monitors[position.Position.Horizontal, position.Position.Vertical];
                Controller.OpenBezelForm(Group, monitor);
            }
        }
        #endregion

        #region 選択いた映像ラベル
        // コンボボックス以外のコントロールを、選択対象が変わったころに変更する処理
        private void UpdateLabel()
        {
            // NotSelect leaves the label text as it was, since the panel is hidden in that case
            // anyway.
            switch (ViewStatus)
            {
                case DisplayMonitorViewStatus.NotSelect: return;

                // シングル選択の場合
                case DisplayMonitorViewStatus.SingleSelect:
                    // The label reads "<Horizontal>:h <Vertical>:v"; for example, position (2, 3)
                    // gives ":2" and ":3" after the two resource words.
                    VideoWallPosition position = SelectedPositions[0].Position;
                    this.lblVideoWallPositionValue.Text = LANLAREL_Series_Multi.Properties.Resources.Horizontal + ":" + position.Horizontal + " " + LANLAREL_Series_Multi.Properties.Resources.Vertical + ":" + position.Vertical;
                    return;

                //マルチ選択の場合
                case DisplayMonitorViewStatus.MultiSelect:
                    this.lblVideoWallPositionValue.Text = LANLAREL_Series_Multi.Properties.Resources.SelectVariousValues;
                    return;
            }
        }
        #endregion

        #region 出力チャネルコンボボックス
        private void UpdateOutputComboBox()
        {
            ChangeEnableToOutputComboBox();
            SetValueToOutputComboBox();
        }
        private void ChangeEnableToOutputComboBox(object sender, EventArgs e)
        {
            ChangeEnableToOutputComboBox();
        }
        // コンボボックス有効/無効処理
        private void ChangeEnableToOutputComboBox()
        {
            // The combo box is editable only when the device is connected, items exist and exactly
            // one tile is selected.
            cmbOutput.Enabled = (true && IsConnected() && 0 < cmbOutput.Items.Count && ViewStatus == DisplayMonitorViewStatus.SingleSelect);
        }

        // コンボボックスへの値セット処理
        private void SetValueToOutputComboBox()
        {
            // Key 0 is the "--" entry that InitOutputCombobox adds, meaning no output is linked.
            if (!IsHasLinkID())
            {
                cmbOutput.SelectedValue = 0;
                return;
            }
            if (SelectedPositions.Linked)
            {
                SetValueToOutputComboBoxFromSingleChannel();
            }
            else
            {
                cmbOutput.SelectedValue = 0;
            }
        }

        /// <summary>
        /// Assumes a selection exists; the channel comes from the first selected monitor's Tag and
        /// is used directly as the combo key.
        /// </summary>
        private void SetValueToOutputComboBoxFromSingleChannel()
        {
            VideoWallPictureBoxPosition position = SelectedPositions[0];
            MultiDisplayMonitor monitor = Group.Monitors[position.Position.Horizontal, position.Position.Vertical];
            int outputChannel = monitor.Tag.IDTOutputChannelInFDX2Series();
            cmbOutput.SelectedValue = outputChannel;
        }
        #endregion
        private void UpdateOpenFrontSettingFormButton()
        {
            if (MultiDisplayUnitIDs == null) { this.btnFrontSetting.Enabled = false; return; }
            this.btnFrontSetting.Enabled = true;
        }
        /// <summary>
        /// Only multi-selection disables the button. NotSelect leaves it enabled, but the panel is
        /// hidden then.
        /// </summary>
        private void UpdateOpenBezelFormButton()
        {
            if (ViewStatus == DisplayMonitorViewStatus.NotSelect)
            {
                this.btnBezel.Enabled = true;
                return;
            }
            if (ViewStatus == DisplayMonitorViewStatus.MultiSelect)
            {
                this.btnBezel.Enabled = false;
                return;
            }
            this.btnBezel.Enabled = true;
        }
        /// <summary>
        /// Marks the wheel event handled so the default wheel action does not run; this relies on
        /// WinForms passing HandledMouseEventArgs.
        /// </summary>
        private void CancelMouseWheel(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }
        /// <summary>
        /// Assigns through the property so that its setter refreshes the panel.
        /// </summary>
        private void SetSelectedPositions(object sender, VideoWallSelectChangedEventArgs e)
        {
            SelectedPositions = e.SelectedID;
        }

        #region 背景色変更用メソッド
        /// <summary>
        /// Fills only the invalidated clip area with sky blue at alpha 120 of 255, drawn over the
        /// group box's own painting.
        /// </summary>
        private void Coloring(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle rect = e.ClipRectangle;
            using (SolidBrush sb = new SolidBrush(Color.FromArgb(120, Color.SkyBlue)))
            {
                g.FillRectangle(sb, rect);
            }

        }
        private void Painting(object sender, PaintEventArgs e)
        {
            Coloring(e);
        }
        #endregion

        #region 前景色変更用メソッド
        /// <summary>
        /// Passes the panel's ForeColor on to the group box.
        /// </summary>
        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            groupBox1.ForeColor = ForeColor;
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Controls must exist before the paint handler and event handlers are attached.
        /// DisplayMonitorPicturesChanged with no selection hides the panel.
        /// </summary>
        public FDX2SeriesDisplayViewPanel()
        {
            InitializeComponent();
            Controller = new FDX2SeriesDisplayMonitorViewController();
            groupBox1.Paint += new PaintEventHandler(Painting);
            DisplayMonitorPicturesChanged();
            SetEventHandler();
        }
        #endregion

        #region 入出力処理
        private void FDX2SeriesDisplayViewPanel_Load(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Reassigning a channel is only meaningful for one tile, so other selection states are
        /// ignored.
        /// </summary>
        private void cmbOutput_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ViewStatus != DisplayMonitorViewStatus.SingleSelect)
            {
                return;
            }
            object index = cmbOutput.SelectedValue;
            // Channel n maps to UnitIDs[n - 1], so channel 3 gives UnitIDs[2]; key 0 gives null,
            // which unlinks the tile.
            MultiDisplayUnitID id = ((int)cmbOutput.SelectedValue == 0) ? null : FDX2SeriesObject.UnitIDs[(int)index-1];

            // The selected tile's position tells the parent where the chosen unit ID goes.
            VideoWallPictureBoxPosition position = SelectedPositions[0];

            // 選択するデバイスに変更によって単独グループと設定されるべきであった旧次のグループを削除する。
            if (id != null && (FDX2SeriesObject.MultiDisplayGroups.Contains(id.ID)))
            {
                // A unit already in another group is removed from that group before it is linked
                // to this tile.
                FDX2SeriesObject.MultiDisplayGroups.Search(id.ID).Clear(id.ID);
            }
            ((VideoWallPictureBox)ParentControl).LinkID(id, position.Position);
            // Linking can change the selection's IDs and Linked state, so the controls are
            // refreshed.
            UpdateControls();
        }

        #region イベントハンドラ設定
        // 各イベント処理
        private void SetEventHandler()
        {
            // Removing first makes repeated calls leave exactly one subscription per event.
            RemoveEventHandler();
            this.cmbOutput.SelectedIndexChanged += new EventHandler(this.cmbOutput_SelectedIndexChanged);
            this.btnFrontSetting.Click += new EventHandler(this.button1_Click);
            this.btnBezel.Click += new EventHandler(this.buttonBezel_Click);
        }
        private void RemoveEventHandler()
        {
            // Removing a fresh delegate works because delegates compare equal by target and
            // method; removing one that is not attached changes nothing.
            this.cmbOutput.SelectedIndexChanged -= new EventHandler(this.cmbOutput_SelectedIndexChanged);
            this.btnFrontSetting.Click -= new EventHandler(this.button1_Click);
            this.btnBezel.Click -= new EventHandler(this.buttonBezel_Click);
        }
        #endregion

        private void InitOutputCombobox(object sender, EventArgs e)
        {
            InitOutputCombobox();
        }
        //コンボボックス要素の初期化
        private void InitOutputCombobox()
        {
            // Returns without changes while disconnected, so the existing items stay as they are.
            if (!FDX2SeriesObject.IsConnected)
            {
                return;
            }
            // Binding a new DataSource can change the selection, so the handlers stay detached
            // until binding is done.
            RemoveEventHandler();

            // Rebuilt on every status update from the device's current unit list.
            this.BoardValidater = new BoardValidater(FDX2SeriesObject.UnitIDs.ToList(), ProductModelSettingQueryCreator);

            int outPutMaxcount = FDX2SeriesObject.Unit.ProductModel.Output();
            List<KeyValuePair<int, string>> outPutCodes = new List<KeyValuePair<int, string>>();
            outPutCodes.Add(new KeyValuePair<int, string>(0, "--"));
            // Channels run from 1 to the model's output count and are kept only if both board
            // checks pass. For example, a count of 4 where only 2 and 4 pass gives the keys 0, 2
            // and 4.
            for (int i = 1; i <= outPutMaxcount; i++)
            {
                if (BoardValidater.HasScanConverterSlotBoard(i) && BoardValidater.HasOutputChannel(i))
                {
                    outPutCodes.Add(new KeyValuePair<int, string>(i, i.ToString()));
                }
            }
            cmbOutput.DataSource = outPutCodes;
            // With ValueMember set to "Key", SelectedValue is the int channel that the handler
            // casts and compares with 0.
            cmbOutput.ValueMember = "Key";
            cmbOutput.DisplayMember = "Value";
            SetEventHandler();
        }

        private BoardValidater BoardValidater { get; set; }

        #region デザイナ
        private IContainer components = null;
        private GroupBox groupBox1;
        private Label label3;
        private ComboBox cmbOutput;
        private Label lblVideoWallPositionValue;
        private Label label2;
        private Button btnFrontSetting;
        private Button btnBezel;

        /// <summary>
        /// Releases designer components before the base control disposes itself.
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
        /// Designer layout; the resource strings fill cmbOutput before any data source is bound by
        /// InitOutputCombobox.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FDX2SeriesDisplayViewPanel));
            this.groupBox1 = new GroupBox();
            this.label3 = new Label();
            this.cmbOutput = new ComboBox();
            this.lblVideoWallPositionValue = new Label();
            this.label2 = new Label();
            this.btnFrontSetting = new Button();
            this.btnBezel = new Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cmbOutput);
            this.groupBox1.Controls.Add(this.lblVideoWallPositionValue);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.btnFrontSetting);
            this.groupBox1.Controls.Add(this.btnBezel);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = Color.Transparent;
            this.label3.Name = "label3";
            // 
            // cmbOutput
            // 
            this.cmbOutput.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbOutput.ForeColor = Color.FromArgb(0, 0, 90);
            this.cmbOutput.FormattingEnabled = true;
            this.cmbOutput.Items.AddRange(new object[] {
                resources.GetString("cmbOutput.Items"),
                resources.GetString("cmbOutput.Items1"),
                resources.GetString("cmbOutput.Items2"),
                resources.GetString("cmbOutput.Items3"),
                resources.GetString("cmbOutput.Items4"),
                resources.GetString("cmbOutput.Items5"),
                resources.GetString("cmbOutput.Items6"),
                resources.GetString("cmbOutput.Items7"),
                resources.GetString("cmbOutput.Items8"),
                resources.GetString("cmbOutput.Items9"),
                resources.GetString("cmbOutput.Items10"),
                resources.GetString("cmbOutput.Items11"),
                resources.GetString("cmbOutput.Items12"),
                resources.GetString("cmbOutput.Items13"),
                resources.GetString("cmbOutput.Items14"),
                resources.GetString("cmbOutput.Items15"),
                resources.GetString("cmbOutput.Items16")});
            resources.ApplyResources(this.cmbOutput, "cmbOutput");
            this.cmbOutput.Name = "cmbOutput";
            // 
            // lblVideoWallPositionValue
            // 
            this.lblVideoWallPositionValue.BackColor = Color.Transparent;
            this.lblVideoWallPositionValue.ForeColor = SystemColors.HighlightText;
            resources.ApplyResources(this.lblVideoWallPositionValue, "lblVideoWallPositionValue");
            this.lblVideoWallPositionValue.Name = "lblVideoWallPositionValue";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = Color.Transparent;
            this.label2.Name = "label2";
            // 
            // btnFrontSetting
            // 
            this.btnFrontSetting.ForeColor = Color.FromArgb(0, 0, 90);
            resources.ApplyResources(this.btnFrontSetting, "btnFrontSetting");
            this.btnFrontSetting.Name = "btnFrontSetting";
            this.btnFrontSetting.UseVisualStyleBackColor = true;
            // 
            // btnBezel
            // 
            this.btnBezel.ForeColor = Color.FromArgb(0, 0, 90);
            resources.ApplyResources(this.btnBezel, "btnBezel");
            this.btnBezel.Name = "btnBezel";
            this.btnBezel.UseVisualStyleBackColor = true;
            // 
            // FDX2SeriesDisplayViewPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "FDX2SeriesDisplayViewPanel";
            this.Load += new EventHandler(this.FDX2SeriesDisplayViewPanel_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}

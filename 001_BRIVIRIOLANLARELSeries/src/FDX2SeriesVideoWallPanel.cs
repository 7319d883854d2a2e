/*
 * A WinForms control that edits one multi-display video wall group: its horizontal and vertical
 * size, input, one-display-one-output mode and auto video sync, plus buttons that open related
 * setting forms. Subscribe must run before Group is given a non-null value, because GroupChanged
 * uses RectangleManager and ChangeListener, which Subscribe creates. Edits made in the controls
 * are first written into VideoWallConfiguratorObject.VideoWallCommonParameters for the current
 * Group and then sent to each monitor through Controller. When the code itself fills the controls,
 * it runs inside RunActionInStopEvent, which detaches the change handlers so those writes are not
 * sent back to the device.
 */
using LANLAREL_Series_Multi.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesVideoWallPanel : UserControl, IVideoWallPanel
    {
        #region Constant

        /// <summary>
        /// Equals the Maximum of 20 that InitializeComponent sets on numHorizontal and numVertical.
        /// </summary>
        private readonly int VideoWallTypeMax = 20;

        #endregion

        #region Field

        private IContainer components;
        private GroupBox groupBox1;
        private Label label4;
        private VideoWallPictureBox multiDisplayPictureBox1;
        private CheckBox chkOneDisplayOneVideoOutput;
        private TransparentLabel transparentLabel1;
        private Button btnStatus;
        private Label label3;
        private Label label2;
        private Label label1;
        private NumericUpDown numVertical;
        private NumericUpDown numHorizontal;
        private FDX2SeriesDisplayViewPanel fdX2SeriesDisplayViewPanel1;
        private CheckBox chkApplySizeAndPosition;
        private Label label5;
        private ComboBox cmbInput;

        private FDX2SeriesVideoWallGroupContextMenuStrip fdX2SeriesVideoWallGroupContextMenuStrip1;
        private Button btnUnitSetting;
        private Button btnVideoWallCommonSettings;
        private CheckBox chkAutoVideoSyncSettings;
        private Button btnVideoSync;
        private Button btnMultiView;

        #endregion

        #region Property

        /// <summary>
        /// Backing store for Group; code inside the class reads it through Group, and assignments
        /// go through the Group setter so GroupChanged runs.
        /// </summary>
        private MultiDisplayGroup _Group { get; set; }
        private FDX2SeriesObject VideoWallConfiguratorObject { get; set; }
        private VideoWallCreatorRectangleManager RectangleManager { get; set; }
        private MultiDisplayGroupChangeListener ChangeListener { get; set; }
        private FDX2SeriesVideoWallController Controller { get; set; }
        private ProductModelSettingQueryCreator ProductModelSettingQueryCreator { get; set; }
        private AutoVideoSyncUpdater AutoVideoSyncUpdater { get; set; }

        /// <summary>
        /// Setting null stores null, but GroupChanged then returns early, so the controls keep
        /// showing the previous group's values.
        /// </summary>
        public MultiDisplayGroup Group
        {
            get => _Group;
            set
            {
                _Group = value;
                GroupChanged();
            }
        }

        public VideoWallPictureBox VideoWallPictureBox { get => multiDisplayPictureBox1; }

        #endregion

        #region Event

        /// <summary>
        /// Raised when the context menu reports that linked IDs were cleared; the panel only passes
        /// the notice on.
        /// </summary>
        public event EventHandler ClearedLinkedID;

        #endregion

        #region Constructor

        public FDX2SeriesVideoWallPanel()
        {
            InitializeComponent();
        }

        #endregion

        #region Override

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);

            groupBox1.ForeColor = this.ForeColor;
        }

        #endregion

        #region Public

        /// <summary>
        /// Order matters: the view panel needs ParentForm before its own Subscribe, and
        /// VideoWallConfiguratorObject must be set before SetEventHanlder, which subscribes to its
        /// IsConnectedChanged.
        /// </summary>
        public void Subscribe(
            Form parent,
            FDX2SeriesObject videoWallConfigurator,
            VideoWallCreatorRectangleManager manager)
        {
            fdX2SeriesDisplayViewPanel1.ParentForm = parent;
            VideoWallConfiguratorObject = videoWallConfigurator;
            fdX2SeriesDisplayViewPanel1.Subscribe(VideoWallConfiguratorObject, multiDisplayPictureBox1, manager);
            fdX2SeriesVideoWallGroupContextMenuStrip1.Subscribe(this, videoWallConfigurator, manager);

            Controller = new FDX2SeriesVideoWallController(this, VideoWallConfiguratorObject, manager);

            RectangleManager = manager;
            // Receives Group as it is now, possibly null; later groups reach it through
            // ChangeListener.Update in GroupChanged.
            ChangeListener = new MultiDisplayGroupChangeListener(manager, Group);
            ProductModelSettingQueryCreator = new ProductModelSettingQueryCreator(videoWallConfigurator);
            AutoVideoSyncUpdater = new AutoVideoSyncUpdater(videoWallConfigurator);

            // These two subscriptions are outside SetEventHanlder, so RunActionInStopEvent never
            // detaches them.
            VideoWallConfiguratorObject.IsStatusUpdated += InitInputCombobox;
            VideoWallConfiguratorObject.IsStatusUpdated += ChangeEnabledMultiWindowButton;

            SetEventHanlder();
            ChangeVisibleByMode();
        }

        /// <summary>
        /// Sends the wall layout to each monitor position of the group in turn. Each call rebuilds
        /// the common parameter and may reapply one-display mode, so a group of 6 monitors makes 6
        /// full round trips.
        /// </summary>
        public void UpdateVideoWall()
        {
            foreach (var monitor in Group.Monitors.MultiDisplayMonitorPositions)
            {
                UpdateVideoWall(monitor.ID, monitor.Position);
            }
        }

        /// <summary>
        /// Adapter with the EventHandler signature so the picture box's IDLinked event can trigger
        /// a full refresh.
        /// </summary>
        private void UpdateVideoWall(object sedner, EventArgs e)
        {
            UpdateVideoWall();
        }

        /// <summary>
        /// Does nothing while chkApplySizeAndPosition is checked. An IOException from the device is
        /// caught here, so the loop in UpdateVideoWall() still tries the remaining monitors.
        /// </summary>
        private void UpdateVideoWall(MultiDisplayUnitID id, VideoWallPosition position)
        {
            if (chkApplySizeAndPosition.Checked)
            {
                return;
            }

            // Also writes the current control values into the stored parameter before returning
            // it.
            var videoWallCommonParameter = GetVideoWallCommonParameter();

            try
            {
                Controller.UpdateVideoWall(id, position, videoWallCommonParameter);
                IfNeedApplyOneDisplayOneVideoOutput();
            }
            catch (IOException)
            {
            }
        }

        public void UpdateDisplay()
        {
            UpdateControls();
        }

        /// <summary>
        /// The group is resized through Controller first, then the stored parameter is rebuilt with
        /// the new size. Nothing is sent to the monitors until a later input change or link.
        /// </summary>
        private void VideoWallTypeNumericUpDownChanged(object sender, EventArgs e)
        {
            UpdateVideoWallTypeControls();
            UpdateVideoWallCommonParameter();
        }

        /// <summary>
        /// Stores the new input and then pushes it to every monitor of the group.
        /// </summary>
        private void InputComboboxChanged(object sender, EventArgs e)
        {
            UpdateVideoWallCommonParameter();
            UpdateVideoWall();
        }

        /// <summary>
        /// The mode is written into Group before the apply call. Each Apply method checks the
        /// checkbox again itself, so only the matching one does work.
        /// </summary>
        private void OneDisplayOneVideoOutputCheckBoxChanged(object sender, EventArgs e)
        {
            Group.OneDisplayOneVideoOutputMode = chkOneDisplayOneVideoOutput.Checked;

            if (chkOneDisplayOneVideoOutput.Checked)
            {
                IfNeedApplyOneDisplayOneVideoOutput();
                return;
            }

            ApplyMultiDisplayOneVideoOutput();
        }

        /// <summary>
        /// WinForms passes HandledMouseEventArgs for MouseWheel. Marking it handled stops the wheel
        /// from changing the NumericUpDown, whose ValueChanged would resize the group.
        /// </summary>
        private void CancelMouseWheel(object sender, MouseEventArgs e)
        {
            var handle = (HandledMouseEventArgs)e;
            handle.Handled = true;
        }

        /// <summary>
        /// Updates only the newly linked monitor, not the whole group. After that the display view
        /// is refreshed either way.
        /// </summary>
        public void LinkIDToVideoWall(VideoWallPictureBoxPosition position, MultiDisplayUnitID id)
        {
            multiDisplayPictureBox1.LinkID(id, position.Position);

            if (!chkApplySizeAndPosition.Checked)
            {
                UpdateVideoWall(id, position.Position);
            }

            fdX2SeriesDisplayViewPanel1.UpdateControls();
        }

        private void ApplicationModeChanged(object sender, ApplicationModeType type)
        {
            ChangeVisibleByMode();
        }

        #endregion

        #region Private

        private void UpdateVideoWallTypeControls()
        {
            ChangeVideoWallTypeToGroup();
            CenteringVideoWallPictureBox();
        }

        private void ChangeVideoWallTypeToGroup()
        {
            // For example, horizontal 3 and vertical 2 become a 3×2 wall type, passed to
            // Controller as its two parts.
            var videoWallType = new VideoWallType((int)numHorizontal.Value, (int)numVertical.Value);
            Controller.ChangeVideoWallTypeToGroup(videoWallType.Horizontal, videoWallType.Vertical);
        }

        /// <summary>
        /// Runs only in one-display-one-output mode. Device IOExceptions are ignored.
        /// </summary>
        private void IfNeedApplyOneDisplayOneVideoOutput()
        {
            if (!chkOneDisplayOneVideoOutput.Checked)
            {
                return;
            }

            try
            {
                Controller.ApplyOneDisplayOneVideoOutput();
            }
            catch (IOException)
            {
            }
        }

        /// <summary>
        /// Mirror of IfNeedApplyOneDisplayOneVideoOutput: it runs only when the one-display mode is
        /// off.
        /// </summary>
        private void ApplyMultiDisplayOneVideoOutput()
        {
            if (chkOneDisplayOneVideoOutput.Checked)
            {
                return;
            }

            try
            {
                Controller.ApplyMultiDisplayOneVideoOutput();
            }
            catch (IOException)
            {
            }
        }

        /// <summary>
        /// The controls are filled first, while handlers are detached, so setting numHorizontal,
        /// numVertical and cmbInput does not send commands. UpdateControls runs its own
        /// RunActionInStopEvent, so the handlers are attached again when it returns, and the later
        /// steps here run with them attached.
        /// </summary>
        private void GroupChanged()
        {
            if (Group == null)
            {
                return;
            }

            RunActionInStopEvent(() =>
            {
                UpdateControls();
                multiDisplayPictureBox1.Group = Group;
                fdX2SeriesDisplayViewPanel1.Group = Group;
                RectangleManager.Update(Group);
                ChangeListener.Update(Group);
                CenteringVideoWallPictureBox();
                multiDisplayPictureBox1.Focus();
            });
        }

        /// <summary>
        /// Loads the stored input, the one-display mode and the wall size for Group into the
        /// controls. Because handlers are detached, none of these assignments reaches the device.
        /// </summary>
        private void UpdateControls()
        {
            if (Group == null)
            {
                return;
            }

            RunActionInStopEvent(() =>
            {
                ChangeEnabledToControls();
                var videoWallCommonParameter = VideoWallConfiguratorObject.VideoWallCommonParameters[Group];
                cmbInput.SelectedValue = videoWallCommonParameter.Input;

                int w = Group.Horizontal;
                int h = Group.Vertical;

                chkOneDisplayOneVideoOutput.Checked = Group.OneDisplayOneVideoOutputMode;
                numHorizontal.Value = w;
                numVertical.Value = h;
            });
        }

        /// <summary>
        /// Each handler is removed first, so calling this repeatedly still leaves exactly one
        /// subscription per event. Removing a handler that is not attached is a no-op in C#.
        /// </summary>
        private void SetEventHanlder()
        {
            RemoveEventHanlder();

            ApplicationMode.ChangedMode += ApplicationModeChanged;
            SizeChanged += CenteringVideoWallPictureBox;
            VideoWallConfiguratorObject.IsConnectedChanged += ChangeEnabledToControls;
            multiDisplayPictureBox1.IDLinked += UpdateVideoWall;
            fdX2SeriesVideoWallGroupContextMenuStrip1.ItemsClicked += VideoWallGroupContextMenuItemClicked;
            fdX2SeriesVideoWallGroupContextMenuStrip1.ClearedLinkedID += LinkIDCleared;

            numHorizontal.MouseWheel += CancelMouseWheel;
            numVertical.MouseWheel += CancelMouseWheel;
            chkOneDisplayOneVideoOutput.CheckedChanged += OneDisplayOneVideoOutputCheckBoxChanged;
            numHorizontal.ValueChanged += VideoWallTypeNumericUpDownChanged;
            numVertical.ValueChanged += VideoWallTypeNumericUpDownChanged;
            cmbInput.SelectedIndexChanged += InputComboboxChanged;

            chkAutoVideoSyncSettings.CheckedChanged += ChangeRunAutoVideoSync;
        }

        private void RemoveEventHanlder()
        {
            ApplicationMode.ChangedMode -= ApplicationModeChanged;
            SizeChanged -= CenteringVideoWallPictureBox;
            VideoWallConfiguratorObject.IsConnectedChanged -= ChangeEnabledToControls;
            multiDisplayPictureBox1.IDLinked -= UpdateVideoWall;
            fdX2SeriesVideoWallGroupContextMenuStrip1.ItemsClicked -= VideoWallGroupContextMenuItemClicked;
            fdX2SeriesVideoWallGroupContextMenuStrip1.ClearedLinkedID -= LinkIDCleared;

            numHorizontal.MouseWheel -= CancelMouseWheel;
            numVertical.MouseWheel -= CancelMouseWheel;
            chkOneDisplayOneVideoOutput.CheckedChanged -= OneDisplayOneVideoOutputCheckBoxChanged;
            numHorizontal.ValueChanged -= VideoWallTypeNumericUpDownChanged;
            numVertical.ValueChanged -= VideoWallTypeNumericUpDownChanged;
            cmbInput.SelectedIndexChanged -= InputComboboxChanged;

            chkAutoVideoSyncSettings.CheckedChanged -= ChangeRunAutoVideoSync;
        }

        /// <summary>
        /// Only Clear and AutoLink change the links shown in the display view, so only they reload
        /// it. Other menu items are ignored here.
        /// </summary>
        private void VideoWallGroupContextMenuItemClicked(object sender, EventArgs e)
        {
            var handle = (VideoWallContextMenuEventArgs)e;
            var item = handle.Type;

            switch (item)
            {
                case VideoWallContextMenu.Clear:
                case VideoWallContextMenu.AutoLink:
                    LoadDisplayMonitorPanel();
                    break;
            }
        }

        private void LoadDisplayMonitorPanel()
        {
            fdX2SeriesDisplayViewPanel1.UpdateControls();
        }

        /// <summary>
        /// If the action throws, SetEventHanlder is not reached, and the handlers stay detached
        /// until the next call that attaches them.
        /// </summary>
        private void RunActionInStopEvent(Action action)
        {
            RemoveEventHanlder();

            action();

            SetEventHanlder();
        }

        /// <summary>
        /// The status button is hidden in Edit mode and shown in every other mode.
        /// </summary>
        private void ChangeVisibleByMode()
        {
            if (ApplicationMode.CurrentMode == ApplicationModeType.Edit)
            {
                btnStatus.Visible = false;
                return;
            }

            btnStatus.Visible = true;
        }

        private void CenteringVideoWallPictureBox(object sender, EventArgs e)
        {
            CenteringVideoWallPictureBox();
        }

        /// <summary>
        /// Integer division centers the picture. With a group box 400 wide and a picture 300 wide,
        /// Left is 50. With a box 300 high, label4.Bottom at 40 and a picture 200 high, Top is 40 +
        /// (300-40-200)/2 = 70. A picture larger than the box gives a negative offset.
        /// </summary>
        private void CenteringVideoWallPictureBox()
        {
            multiDisplayPictureBox1.Left = (groupBox1.Width - multiDisplayPictureBox1.Width) / 2;
            multiDisplayPictureBox1.Top = label4.Bottom + (groupBox1.Height - label4.Bottom - multiDisplayPictureBox1.Height) / 2;
        }

        /// <summary>
        /// If the panel is disconnected or Group is null, the refresh returns early and the value
        /// already stored is returned unchanged.
        /// </summary>
        private FDX2SeriesVideoWallCommonParameter GetVideoWallCommonParameter()
        {
            UpdateVideoWallCommonParameter();
            return VideoWallConfiguratorObject.VideoWallCommonParameters[Group];
        }

        private void LinkIDCleared(object sender, EventArgs e)
        {
            RaiseClearedLinkedID();
        }

        /// <summary>
        /// With no subscribers this does nothing. The sender is this panel, not the context menu.
        /// </summary>
        private void RaiseClearedLinkedID()
        {
            if (ClearedLinkedID != null)
            {
                ClearedLinkedID.Invoke(this, new EventArgs());
            }
        }

        private void fdX2SeriesDisplayViewPanel1_Load(object sender, System.EventArgs e)
        {

        }

        private void FDX2VideoWallPanel_Load(object sender, EventArgs e)
        {

        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the status form on the parent form. An IOException while opening it is ignored.
        /// </summary>
        private void btnStatus_Click_1(object sender, EventArgs e)
        {
            try
            {
                FDX2SeriesStatusForm.ShowChildForm(this.ParentForm, VideoWallConfiguratorObject);
            }
            catch (System.IO.IOException)
            {

            }
        }

        /// <summary>
        /// This and the next three methods make their buttons usable only while the unit is
        /// connected.
        /// </summary>
        private void ChangeEnabledVideoWalllCommonSettingsButton()
        {
            btnVideoWallCommonSettings.Enabled = VideoWallConfiguratorObject.IsConnected;
        }

        private void ChangeEnabledUnitSettingsButton()
        {
            btnUnitSetting.Enabled = VideoWallConfiguratorObject.IsConnected;
        }

        private void ChangeEnabledVideoSyncButton()
        {
            btnVideoSync.Enabled = VideoWallConfiguratorObject.IsConnected;
        }

        private void ChangeEnabledStatusButton()
        {
            btnStatus.Enabled = VideoWallConfiguratorObject.IsConnected;
        }

        private void ChangeEnabledMultiWindowButton(object sender, EventArgs e)
        {
            ChangeEnabledMultiWindowButton();
        }

        /// <summary>
        /// When disconnected, the button is disabled and its Visible state is left as it was. When
        /// connected, it is shown only if an output slot from 1 to Output() has a multi-window
        /// board. For example, with 4 outputs and a board only in slot 3, it is visible. With 0
        /// outputs the range is empty, so it is hidden.
        /// </summary>
        private void ChangeEnabledMultiWindowButton()
        {
            if (!VideoWallConfiguratorObject.IsConnected)
            {
                btnMultiView.Enabled = false;
                return;
            }

            btnMultiView.Enabled = true;
            var CheckSlot = new BoardValidater(VideoWallConfiguratorObject.UnitIDs.ToList(), ProductModelSettingQueryCreator);

            int outputNumber = VideoWallConfiguratorObject.Unit.ProductModel.Output();

            bool visible =
                Enumerable.Range(1, outputNumber).Any(s => CheckSlot.HasMultiWindowSlotBoard(s));

            btnMultiView.Visible = visible;
        }

        private void btnUnitSetting_Click(object sender, EventArgs e)
        {
            Controller.OpenUnitSettingForm(VideoWallConfiguratorObject.UnitIDs);
        }

        private void btnVideoWallCommonSettings_Click(object sender, EventArgs e)
        {
            Controller.OpenVideoWallCommonSettingForm(VideoWallConfiguratorObject.UnitIDs);
        }

        /// <summary>
        /// When disconnected, the checkbox changes but nothing is sent. Turning auto mode on also
        /// applies the sync mode and processing to all units at once.
        /// </summary>
        private void ChangeRunAutoVideoSync(object sender, EventArgs e)
        {
            if (!VideoWallConfiguratorObject.IsConnected)
            {
                return;
            }

            AutoVideoSyncUpdater.RunAuto(chkAutoVideoSyncSettings.Checked);

            if (chkAutoVideoSyncSettings.Checked)
            {
                AutoVideoSyncUpdater.UpdateAllVideoSyncMode();
                AutoVideoSyncUpdater.UpdateAllVieoSyncProcessing();
            }
        }

        private void InitInputCombobox(object sender, EventArgs e)
        {
            InitInputCombobox();
        }

        /// <summary>
        /// Handlers are detached so that rebinding DataSource does not fire InputComboboxChanged
        /// and push an input to every monitor. The list is 0 for Off plus each input from 1 to
        /// Input() that has an input board. The earlier selection is restored only if that key is
        /// still in the list; otherwise the selection is whatever the new binding chooses.
        /// </summary>
        private void InitInputCombobox()
        {
            RemoveEventHanlder();

            var productModel = VideoWallConfiguratorObject.Unit.ProductModel;
            var selected = cmbInput.SelectedValue;
            var list = new List<KeyValuePair<int, string>>();
            var boardValidater = new BoardValidater(VideoWallConfiguratorObject.UnitIDs.ToList(), ProductModelSettingQueryCreator);

            list.Add(new KeyValuePair<int, string>(0, Resources.Off));
            list.AddRange(Enumerable.Range(1, productModel.Input())
                .Where(s => boardValidater.HasInputSlotBoard(s))
                .Select(t => new KeyValuePair<int, string>(t, t.ToString()))
                .ToList());

            cmbInput.DataSource = list;
            cmbInput.ValueMember = "Key";
            cmbInput.DisplayMember = "Value";
            if (selected != null && list.Any(p => p.Key.Equals(selected)))
            {
                cmbInput.SelectedValue = selected;
            }

            SetEventHanlder();
        }

        /// <summary>
        /// Replaces only the wall type and the input, and copies the other seven values from the
        /// stored parameter. cmbInput must have a selected value, because it is unboxed to int.
        /// </summary>
        private void UpdateVideoWallCommonParameter()
        {
            if (!VideoWallConfiguratorObject.IsConnected)
            {
                return;
            }

            if (Group == null)
            {
                return;
            }

            var currentParameters = VideoWallConfiguratorObject.VideoWallCommonParameters[Group];

            var videoWall = new VideoWallType((int)numHorizontal.Value, (int)numVertical.Value);
            VideoWallConfiguratorObject.VideoWallCommonParameters[Group] = new FDX2SeriesVideoWallCommonParameter(
                videoWall,
                (int)cmbInput.SelectedValue,
                currentParameters.Resolution,
                currentParameters.AspectRatio,
                currentParameters.TestPattern,
                currentParameters.BackgroundColor,
                currentParameters.OutputBrightness,
                currentParameters.OutputContrast,
                currentParameters.OutputGamma);
        }

        private void btnVideoSync_Click(object sender, EventArgs e)
        {
            Controller.OpenVideoSyncForm(VideoWallConfiguratorObject.UnitIDs);
        }

        private void ChangeEnabledToControls(object sender, EventArgs e)
        {
            ChangeEnabledToControls();
        }

        /// <summary>
        /// Refreshes all five connection-dependent buttons. The multi-window step can also change
        /// that button's visibility.
        /// </summary>
        private void ChangeEnabledToControls()
        {
            ChangeEnabledVideoWalllCommonSettingsButton();
            ChangeEnabledUnitSettingsButton();
            ChangeEnabledVideoSyncButton();
            ChangeEnabledStatusButton();
            ChangeEnabledMultiWindowButton();
        }

        private void btnMultiView_Click(object sender, EventArgs e)
        {
            Controller.OpenMultiWindowForm(VideoWallConfiguratorObject.UnitIDs);
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Disposes the designer components container before the base control's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// デザイナーのサポートに必要なメソッドです。 
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FDX2SeriesVideoWallPanel));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.multiDisplayPictureBox1 = new VideoWallPictureBox();
            this.chkOneDisplayOneVideoOutput = new System.Windows.Forms.CheckBox();
            this.btnStatus = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numVertical = new System.Windows.Forms.NumericUpDown();
            this.numHorizontal = new System.Windows.Forms.NumericUpDown();
            this.chkApplySizeAndPosition = new System.Windows.Forms.CheckBox();
            this.transparentLabel1 = new BRIVIRIO.LANLARELSeries.TransparentLabel();
            this.fdX2SeriesDisplayViewPanel1 = new FDX2SeriesDisplayViewPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbInput = new System.Windows.Forms.ComboBox();
            this.fdX2SeriesVideoWallGroupContextMenuStrip1 = new BRIVIRIO.LANLARELSeries.FDX2SeriesVideoWallGroupContextMenuStrip();
            this.btnUnitSetting = new System.Windows.Forms.Button();
            this.btnVideoWallCommonSettings = new System.Windows.Forms.Button();
            this.chkAutoVideoSyncSettings = new System.Windows.Forms.CheckBox();
            this.btnVideoSync = new System.Windows.Forms.Button();
            this.btnMultiView = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.multiDisplayPictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVertical)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHorizontal)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.multiDisplayPictureBox1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // multiDisplayPictureBox1
            // 
            resources.ApplyResources(this.multiDisplayPictureBox1, "multiDisplayPictureBox1");
            this.multiDisplayPictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.multiDisplayPictureBox1.Group = null;
            this.multiDisplayPictureBox1.Name = "multiDisplayPictureBox1";
            this.multiDisplayPictureBox1.TabStop = false;
            // 
            // chkOneDisplayOneVideoOutput
            // 
            resources.ApplyResources(this.chkOneDisplayOneVideoOutput, "chkOneDisplayOneVideoOutput");
            this.chkOneDisplayOneVideoOutput.Name = "chkOneDisplayOneVideoOutput";
            this.chkOneDisplayOneVideoOutput.UseVisualStyleBackColor = true;
            // 
            // btnStatus
            // 
            resources.ApplyResources(this.btnStatus, "btnStatus");
            this.btnStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(90)))));
            this.btnStatus.Name = "btnStatus";
            this.btnStatus.UseVisualStyleBackColor = true;
            this.btnStatus.Click += new System.EventHandler(this.btnStatus_Click_1);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // numVertical
            // 
            resources.ApplyResources(this.numVertical, "numVertical");
            this.numVertical.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numVertical.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numVertical.Name = "numVertical";
            this.numVertical.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numHorizontal
            // 
            resources.ApplyResources(this.numHorizontal, "numHorizontal");
            this.numHorizontal.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numHorizontal.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numHorizontal.Name = "numHorizontal";
            this.numHorizontal.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // chkApplySizeAndPosition
            // 
            resources.ApplyResources(this.chkApplySizeAndPosition, "chkApplySizeAndPosition");
            this.chkApplySizeAndPosition.Name = "chkApplySizeAndPosition";
            this.chkApplySizeAndPosition.UseVisualStyleBackColor = true;
            // 
            // transparentLabel1
            // 
            resources.ApplyResources(this.transparentLabel1, "transparentLabel1");
            this.transparentLabel1.Name = "transparentLabel1";
            // 
            // fdX2SeriesDisplayViewPanel1
            // 
            resources.ApplyResources(this.fdX2SeriesDisplayViewPanel1, "fdX2SeriesDisplayViewPanel1");
            this.fdX2SeriesDisplayViewPanel1.Group = null;
            this.fdX2SeriesDisplayViewPanel1.Name = "fdX2SeriesDisplayViewPanel1";
            this.fdX2SeriesDisplayViewPanel1.Load += new System.EventHandler(this.fdX2SeriesDisplayViewPanel1_Load);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // cmbInput
            // 
            resources.ApplyResources(this.cmbInput, "cmbInput");
            this.cmbInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInput.FormattingEnabled = true;
            this.cmbInput.Items.AddRange(new object[] {
            resources.GetString("cmbInput.Items"),
            resources.GetString("cmbInput.Items1"),
            resources.GetString("cmbInput.Items2"),
            resources.GetString("cmbInput.Items3"),
            resources.GetString("cmbInput.Items4"),
            resources.GetString("cmbInput.Items5"),
            resources.GetString("cmbInput.Items6"),
            resources.GetString("cmbInput.Items7"),
            resources.GetString("cmbInput.Items8"),
            resources.GetString("cmbInput.Items9"),
            resources.GetString("cmbInput.Items10"),
            resources.GetString("cmbInput.Items11"),
            resources.GetString("cmbInput.Items12"),
            resources.GetString("cmbInput.Items13"),
            resources.GetString("cmbInput.Items14"),
            resources.GetString("cmbInput.Items15"),
            resources.GetString("cmbInput.Items16")});
            this.cmbInput.Name = "cmbInput";
            // 
            // fdX2SeriesVideoWallGroupContextMenuStrip1
            // 
            resources.ApplyResources(this.fdX2SeriesVideoWallGroupContextMenuStrip1, "fdX2SeriesVideoWallGroupContextMenuStrip1");
            this.fdX2SeriesVideoWallGroupContextMenuStrip1.Name = "fdX2SeriesVideoWallGroupContextMenuStrip1";
            this.fdX2SeriesVideoWallGroupContextMenuStrip1.SelectedPictures = null;
            // 
            // btnUnitSetting
            // 
            resources.ApplyResources(this.btnUnitSetting, "btnUnitSetting");
            this.btnUnitSetting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(90)))));
            this.btnUnitSetting.Name = "btnUnitSetting";
            this.btnUnitSetting.UseVisualStyleBackColor = true;
            this.btnUnitSetting.Click += new System.EventHandler(this.btnUnitSetting_Click);
            // 
            // btnVideoWallCommonSettings
            // 
            resources.ApplyResources(this.btnVideoWallCommonSettings, "btnVideoWallCommonSettings");
            this.btnVideoWallCommonSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(90)))));
            this.btnVideoWallCommonSettings.Name = "btnVideoWallCommonSettings";
            this.btnVideoWallCommonSettings.UseVisualStyleBackColor = true;
            this.btnVideoWallCommonSettings.Click += new System.EventHandler(this.btnVideoWallCommonSettings_Click);
            // 
            // chkAutoVideoSyncSettings
            // 
            resources.ApplyResources(this.chkAutoVideoSyncSettings, "chkAutoVideoSyncSettings");
            this.chkAutoVideoSyncSettings.Name = "chkAutoVideoSyncSettings";
            this.chkAutoVideoSyncSettings.UseVisualStyleBackColor = true;
            // 
            // btnVideoSync
            // 
            resources.ApplyResources(this.btnVideoSync, "btnVideoSync");
            this.btnVideoSync.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(90)))));
            this.btnVideoSync.Name = "btnVideoSync";
            this.btnVideoSync.UseVisualStyleBackColor = true;
            this.btnVideoSync.Click += new System.EventHandler(this.btnVideoSync_Click);
            // 
            // btnMultiView
            // 
            resources.ApplyResources(this.btnMultiView, "btnMultiView");
            this.btnMultiView.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(90)))));
            this.btnMultiView.Name = "btnMultiView";
            this.btnMultiView.UseVisualStyleBackColor = true;
            this.btnMultiView.Click += new System.EventHandler(this.btnMultiView_Click);
            // 
            // FDX2SeriesVideoWallPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ContextMenuStrip = this.fdX2SeriesVideoWallGroupContextMenuStrip1;
            this.Controls.Add(this.btnMultiView);
            this.Controls.Add(this.btnVideoSync);
            this.Controls.Add(this.chkAutoVideoSyncSettings);
            this.Controls.Add(this.btnVideoWallCommonSettings);
            this.Controls.Add(this.btnUnitSetting);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbInput);
            this.Controls.Add(this.chkApplySizeAndPosition);
            this.Controls.Add(this.transparentLabel1);
            this.Controls.Add(this.fdX2SeriesDisplayViewPanel1);
            this.Controls.Add(this.chkOneDisplayOneVideoOutput);
            this.Controls.Add(this.btnStatus);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numVertical);
            this.Controls.Add(this.numHorizontal);
            this.Controls.Add(this.groupBox1);
            this.Name = "FDX2SeriesVideoWallPanel";
            this.Load += new System.EventHandler(this.FDX2VideoWallPanel_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.multiDisplayPictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVertical)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHorizontal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

/*
 * Lets the user lay out a video wall for a multi-display group and pushes each layout choice to a
 * LANLARELSeriesVideoWallController. The grid picture box accepts dropped ProductInformation,
 * registers it as a new unit ID and links it to a wall position. The numeric boxes, check boxes
 * and combo boxes become active only once Subscribe has run SetEventHanlder, because the designer
 * code wires none of their change events. Subscribe must also run before Group is assigned, since
 * GroupChanged uses the RectangleManager and ChangeListener it creates. IOException from
 * controller calls is caught and dropped, so a failed device request leaves the controls showing
 * the chosen value.
 */
using BRIVIRIO.MultiView;
using System;
using System.Drawing;
using System.Linq;
using System.Data;
using System.Windows.Forms;


namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Control that operate VideoWall using Dropdown
    /// </summary>
    public partial class LANLARELSeriesVideoWallPanel : UserControl, IVideoWallPanel
    {
        #region property

        /// <summary>
        /// Multidipslay group to all control
        /// </summary>
        private MultiDisplayGroup _Group { get; set; }

        /// <summary>
        /// Existing LANLARELSeriesObject
        /// </summary>
        private LANLARELSeriesMultiObject LANLARELSeriesObject { get; set; }

        /// <summary>
        /// Videowallcreatorrect manager
        /// </summary>
        private VideoWallCreatorRectangleManager RectangleManager { get; set; }

        /// <summary>
        /// Event notifier of subscribed group
        /// </summary>
        private MultiDisplayGroupChangeListener ChangeListener { get; set; }

        /// <summary>
        /// Control videowall API
        /// </summary>
        private LANLARELSeriesVideoWallController Controller { get; set; }

        /// <summary>
        /// Multidisplay group
        /// </summary>
        public MultiDisplayGroup Group
        {
            get
            {
                return _Group;
            }
            set
            {
                // The value is stored before GroupChanged runs because that method reads the Group
                // property; assigning null stores it but leaves every control as it was.
                this._Group = value;
                GroupChanged();
            }
        }

        /// <summary>
        /// Videowall pictureBox
        /// </summary>
        public VideoWallPictureBox VideoWallPictureBox
        {
            // Exposes the designer's multiDisplayPictureBox1 field.
            get { return multiDisplayPictureBox1; }
        }

        /// <summary>
        ///いずれかのLinkIdがクリアされた時
        /// </summary>
        public event EventHandler ClearedLinkedID;

        /// <summary>
        /// Maximum number of vertical monitors
        /// </summary>
        private readonly int VideoWallTypeMax = 20;

        #endregion



        #region constructor

        public LANLARELSeriesVideoWallPanel()
        {
            // Only builds the controls; their value-change handlers are attached later by
            // SetEventHanlder inside Subscribe.
            InitializeComponent();
        }

        #endregion



        #region override

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            // Keeps the group box text colour in step with the panel's own ForeColor.
            this.groupBox1.ForeColor = ForeColor;
        }

        #endregion



        #region public

        /// <summary>
        /// Subscribe Existing LANLARELSeriesObject
        /// </summary>
        /// <param name="parent">for have owner to open child form</param>
        /// <param name="lanlarelObject">Existing LANLARELSeriesObject</param>
        /// <param name="manager"></param>
        public void Subscribe(Form parent, LANLARELSeriesMultiObject lanlarelObject, VideoWallCreatorRectangleManager manager)
        {
            // The parent form goes only to the monitor panel; btnStatus_Click uses the control's
            // own ParentForm instead.
            displayMonitorPanel1.ParentForm = parent;
            LANLARELSeriesObject = lanlarelObject;
            displayMonitorPanel1.Subscribe(lanlarelObject, multiDisplayPictureBox1, manager);
            videoWallGroupContextMenuStrip1.Subscribe(this, lanlarelObject, manager);
            // Controller, RectangleManager and ChangeListener are created here and used by
            // GroupChanged and the handlers, so nothing that needs them works before this call.
            Controller = new LANLARELSeriesVideoWallController(this, lanlarelObject, manager);
            RectangleManager = manager;
            // Receives whatever Group is at this moment, which is null when Subscribe runs before
            // a group is assigned; GroupChanged later passes the real group to Update.
            ChangeListener = new MultiDisplayGroupChangeListener(manager, Group);

            // SetEventHanlder detaches before attaching, so calling Subscribe again leaves each
            // handler attached once.
            SetEventHanlder();
            ChangeVisibleByMode();
        }

        /// <summary>
        /// Update all Monitor
        /// </summary>
        public void UpdateVideoWall()
        {
            // Resends every monitor's stored position, each with the common parameters read fresh
            // from the controls; Group must be non-null here.
            foreach (var monitor in this.Group.Monitors.MultiDisplayMonitorPositions)
            {
                UpdateVideoWall(monitor.ID, monitor.Position);
            }
        }

        /// <summary>
        /// Update display Control
        /// </summary>
        public void UpdateDisplay()
        {
            UpdateControls();
        }

        #endregion



        #region private event

        private void VideoWallPanel_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Both numeric boxes share this handler, so a change to either one sends the full
        /// horizontal-by-vertical grid.
        /// </summary>
        private void VideoWallTypeNumericUpDownChanged(object sender, EventArgs e)
        {
            UpdateVideoWallTypeControls();
        }

        private void MonitorMoutingCheckBoxChanged(object sender, EventArgs e)
        {
            // Rotation and the vertical maximum are set before the positions are resent, so every
            // monitor is updated with the new mounting state.
            ChangeMonitorMouting();
            UpdateVideoWall();
        }

        private void ExternalSyncComboBoxChanged(object sender, EventArgs e)
        {
            UpdateExternalSync();
        }

        private void OneDisplayOneVideoOutputCheckBoxChanged(object sender, EventArgs e)
        {
            // The mode is stored on the group first so that UpdateControls later shows the same
            // state.
            Group.OneDisplayOneVideoOutputMode = chkOneDisplayOneVideoOutput.Checked;

            if (chkOneDisplayOneVideoOutput.Checked)
            {
                // Checked here, so the guard inside IfNeedApplyOneDisplayOneVideoOutput passes;
                // ApplyMultiDisplayOneVideoOutput below has the opposite guard.
                IfNeedApplyOneDisplayOneVideoOutput();
            }
            else
            {
                ApplyMultiDisplayOneVideoOutput();
            }
        }

        private void TestPatternComboBoxChanged(object sender, EventArgs e)
        {
            UpdateTestPattern();
        }

        private void CancelMouseWheel(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }

        /// <summary>
        ///drag enter process
        /// </summary>
        protected override void OnDragEnter(DragEventArgs drgevent)
        {
            // Unit-ID data gets a Copy effect and anything else a Move effect, although OnDragDrop
            // below acts only on ProductInformation.
            if (drgevent.Data.GetDataPresent(typeof(MultiDisplayUnitID)))
            {
                drgevent.Effect = DragDropEffects.Copy;
            }
            else
            {
                drgevent.Effect = DragDropEffects.Move;
            }

            base.OnDragEnter(drgevent);
        }

        /// <summary>
        ///drag end（mouseup event）process
        /// </summary>
        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            // Drops that carry no ProductInformation return here without reaching base.OnDragDrop.
            if (!drgevent.Data.GetDataPresent(typeof(ProductInformation))) { return; }

            try
            {
                //エラー:NullReferenceExceptionが発生するのでFalseに
                multiDisplayPictureBox1.Enabled = false;

                // DragEventArgs X and Y are screen coordinates; LinkIDToVideoWall converts them
                // for LinkID but passes the raw point on for the position lookup.
                Point dropPoint = new Point(drgevent.X, drgevent.Y);
                var draggedData = (ProductInformation)drgevent.Data.GetData(typeof(ProductInformation));
                LinkIDToVideoWall(dropPoint, draggedData);
            }
            catch (Exception e)
            {
                // Any failure is only written to the console; the finally block still re-enables
                // the picture box.
                Console.WriteLine(e.Message);
            }
            finally
            {
                multiDisplayPictureBox1.Enabled = true;
            }

            base.OnDragDrop(drgevent);
        }

        /// <summary>
        ///Register in LANLARELSeriesObject and link Videowall with drag destination
        /// </summary>
        /// <param name="dropPoint">drag destination</param>
        /// <param name="productInfo">product information</param>
        private void LinkIDToVideoWall(Point dropPoint, ProductInformation productInfo)
        {
            // Each drop registers a fresh unit ID, so dropping the same product twice gives two
            // separate IDs.
            var id = GetIDAfterCreatedID(productInfo);
            multiDisplayPictureBox1.LinkID(id, multiDisplayPictureBox1.PointToClient(dropPoint));

            // With apply-size-and-position checked the unit is only linked in the picture box and
            // no position is sent to the device.
            if (!chkApplySizeAndPosition.Checked)
            {
                UpdateVideoWall(id, dropPoint);
            }

            // The monitor panel is refreshed in both cases so it shows the new link.
            displayMonitorPanel1.UpdateControls();
        }

        private void ApplicationModeChanged(object sender, ApplicationModeType type)
        {
            ChangeVisibleByMode();
        }

        #endregion



        #region private

        /// <summary>
        /// Update VideoWall info of each monitor
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="position">Destination  coordinates</param>
        private void UpdateVideoWall(MultiDisplayUnitID id, VideoWallPosition position)
        {
            // Read before the try so the request carries the control values at the moment of the
            // call.
            LANLARELSeriesVideoWallCommonParameter commonSetting = GetVideoWallCommonParameter();
            try
            {
                Controller.UpdateVideoWall(id, position, commonSetting);
                // Reapplies one-display-one-output mode after each position change; an IOException
                // from the position update skips this step as well.
                IfNeedApplyOneDisplayOneVideoOutput();
            }
            catch (System.IO.IOException)
            {
            }
        }

        /// <summary>
        /// Set UpDownValue of VideoWallTypeControls
        /// </summary>
        private void UpdateVideoWallTypeControls()
        {
            // The grid type is sent first and the picture box is centred afterwards.
            ChangeVideoWallTypeToGroup();
            CenteringVideoWallPictureBox();
        }

        /// <summary>
        /// Change type of videowallgrouo
        /// </summary>
        private void ChangeVideoWallTypeToGroup()
        {
            // The values come from the numeric boxes, 1 to 20 each, with vertical capped at 1
            // while vertical mounting is checked.
            VideoWallType type = new VideoWallType((int)numHorizontal.Value, (int)numVertical.Value);
            Controller.ChangeVideoWallTypeToGroup(type.Horizontal, type.Vertical);
        }

        /// <summary>
        /// Update VideoWall info of each monitor
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="dropPoint">Drag destination coordinates</param>
        private void UpdateVideoWall(MultiDisplayUnitID id, Point dropPoint)
        {
            // CursorToPosition maps the drop point to a wall position in the current grid.
            VideoWallPosition position = multiDisplayPictureBox1.CursorToPosition(dropPoint);
            UpdateVideoWall(id, position);
        }

        /// <summary>
        /// when oneDisplayOneVideoOutputMode is Set, request oneDisplayOneVideoOutputMode setting
        /// </summary>
        private void IfNeedApplyOneDisplayOneVideoOutput()
        {
            // Does nothing unless the mode is checked, so UpdateVideoWall can call it
            // unconditionally.
            if (!chkOneDisplayOneVideoOutput.Checked) { return; }

            try
            {
                Controller.ApplyOneDisplayOneVideoOutput(chkVerticalMounting.Checked);
            }
            catch (System.IO.IOException)
            {
            }
        }

        /// <summary>
        /// Request multidipslay setting
        /// </summary>
        private void ApplyMultiDisplayOneVideoOutput()
        {
            // The reverse guard: runs only while one-display-one-output mode is off.
            if (chkOneDisplayOneVideoOutput.Checked) { return; }

            try
            {
                Controller.ApplyMultiDisplayOneVideoOutput(chkVerticalMounting.Checked);
            }
            catch (System.IO.IOException)
            {
            }
        }

        /// <summary>
        /// Update ExternalSync of each monitors
        /// </summary>
        private void UpdateExternalSync()
        {
            try
            {
                // The combo box index itself is sent as the command value, so the order of the
                // designer's items decides what each choice means.
                int commandValue = cmbExternalSync.SelectedIndex;
                Controller.UpdateExternalSync(commandValue);
            }
            catch (System.IO.IOException)
            {
            }
        }

        /// <summary>
        /// Update TestPattern of each monitors
        /// </summary>
        private void UpdateTestPattern()
        {
            try
            {
                // As with external sync, the list position is the command value for the test
                // pattern.
                int commandValue = cmbTestPattern.SelectedIndex;
                Controller.UpdateTestPattern(commandValue);
            }
            catch (System.IO.IOException)
            {
            }
        }

        private void btnStatus_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the status form owned by the form that hosts this control.
                StatusForm.ShowChildForm(ParentForm, LANLARELSeriesObject);
            }
            catch (System.IO.IOException)
            {
            }
        }

        #endregion



        #region private funciton

        /// <summary>
        /// Register Event Handler
        /// </summary>
        private void SetEventHanlder()
        {
            // Removing first keeps repeated calls from attaching a handler twice; removing a
            // handler that is not attached has no effect.
            RemoveEventHanlder();
            ApplicationMode.ChangedMode += new EventHandler<ApplicationModeType>(ApplicationModeChanged);
            videoWallGroupContextMenuStrip1.ItemsClicked += new EventHandler<VideoWallContextMenuEventArgs>(VideoWallGroupContextMenuItemClicked);
            videoWallGroupContextMenuStrip1.ClearedLinkedID += new EventHandler(LinkIDCleared);
            numHorizontal.MouseWheel += new MouseEventHandler(CancelMouseWheel);
            numVertical.MouseWheel += new MouseEventHandler(CancelMouseWheel);
            chkVerticalMounting.CheckedChanged += new EventHandler(MonitorMoutingCheckBoxChanged);
            cmbExternalSync.SelectedIndexChanged += new EventHandler(ExternalSyncComboBoxChanged);
            chkOneDisplayOneVideoOutput.CheckedChanged += new EventHandler(OneDisplayOneVideoOutputCheckBoxChanged);
            cmbTestPattern.SelectedIndexChanged += new EventHandler(TestPatternComboBoxChanged);
            numHorizontal.ValueChanged += new EventHandler(VideoWallTypeNumericUpDownChanged);
            numVertical.ValueChanged += new EventHandler(VideoWallTypeNumericUpDownChanged);
        }

        /// <summary>
        /// Remove Event Handler
        /// </summary>
        private void RemoveEventHanlder()
        {
            // A delegate built again from the same method on the same instance compares equal, so
            // each line removes the handler SetEventHanlder added.
            ApplicationMode.ChangedMode -= new EventHandler<ApplicationModeType>(ApplicationModeChanged);
            videoWallGroupContextMenuStrip1.ItemsClicked -= new EventHandler<VideoWallContextMenuEventArgs>(VideoWallGroupContextMenuItemClicked);
            videoWallGroupContextMenuStrip1.ClearedLinkedID -= new EventHandler(LinkIDCleared);
            numHorizontal.MouseWheel -= new MouseEventHandler(CancelMouseWheel);
            numVertical.MouseWheel -= new MouseEventHandler(CancelMouseWheel);
            chkVerticalMounting.CheckedChanged -= new EventHandler(MonitorMoutingCheckBoxChanged);
            cmbExternalSync.SelectedIndexChanged -= new EventHandler(ExternalSyncComboBoxChanged);
            chkOneDisplayOneVideoOutput.CheckedChanged -= new EventHandler(OneDisplayOneVideoOutputCheckBoxChanged);
            cmbTestPattern.SelectedIndexChanged -= new EventHandler(TestPatternComboBoxChanged);
            numHorizontal.ValueChanged -= new EventHandler(VideoWallTypeNumericUpDownChanged);
            numVertical.ValueChanged -= new EventHandler(VideoWallTypeNumericUpDownChanged);
        }

        /// <summary>
        /// Update of all control
        /// </summary>
        private void UpdateControls()
        {
            // With no group there is nothing to show, and the controls keep their values.
            if (Group == null)
            {
                return;
            }

            // Handlers are detached so that setting Checked and Value here does not send commands
            // back to the devices.
            RunActionInStopEvent(() =>
            {
                var x = Group.Horizontal;
                var y = Group.Vertical;

                // Reflect the mounting state of the group explicitly
                chkVerticalMounting.Checked = (Group.Monitors.MountingAngle == Rotate.Deg90);

                // Apply setting when checked
                chkOneDisplayOneVideoOutput.Checked = Group.OneDisplayOneVideoOutputMode;

                // The maximum must be set before Value, because NumericUpDown rejects a value
                // above Maximum; a group mounted at Deg90 therefore needs Vertical equal to 1.
                SetVerticalMaximum();
                numHorizontal.Value = x;
                numVertical.Value = y;
            });
        }

        /// <summary>
        ///Updates when the Multidisplay group is replaced
        /// </summary>
        private void GroupChanged()
        {
            if (Group == null)
            {
                return;
            }

            // UpdateControls runs its own RunActionInStopEvent inside this one, and its closing
            // SetEventHanlder attaches the handlers again before the steps after it run.
            RunActionInStopEvent(() =>
            {
                UpdateControls();
                multiDisplayPictureBox1.Group = Group;
                displayMonitorPanel1.Group = Group;
                // RectangleManager and ChangeListener come from Subscribe, so assigning Group
                // before Subscribe fails here.
                RectangleManager.Update(Group);
                ChangeListener.Update(Group);
                // Centring runs after the picture box has received the group, using the box's size
                // at that point.
                CenteringVideoWallPictureBox();
                multiDisplayPictureBox1.Focus();

                // These read stored values and set the combo box selections.
                LoadExternalSync();
                LoadTestPattern();
            });
        }

        /// <summary>
        ///Loading ExternalSync from LANLARELSeriesObject
        /// </summary>
        private void LoadExternalSync()
        {
            object value = null;

            // The key is the group's product-ID part and the video-wall external-sync menu path,
            // joined by a comma.
            string path = Group.UnitIDs.ToProductIDsPartInLANLARELSeries() + "," + BRIVIRIOAsidePath.CreatePath(ProductModelMenu.VideoWall.ToID(), VideoWallMenu.ExternalSync.ToID());
            if (LANLARELSeriesObject.ProductModelUnits.TryGetMatchValue(path, out value))
            {
                // A stored null falls back to index 1, the same default used when no match is
                // found.
                int index = value != null ? (int)value : 1;
                cmbExternalSync.SelectedIndex = index;
            }
            else
            {
                cmbExternalSync.SelectedIndex = 1;
            }
        }

        /// <summary>
        ///Loading TestPattern from LANLARELSeriesObject
        /// </summary>
        private void LoadTestPattern()
        {
            object value = null;
            // Built like the external-sync key, but from the output-timing test-pattern menu path
            // with an extra "1" segment.
            string path = Group.UnitIDs.ToProductIDsPartInLANLARELSeries() + "," + BRIVIRIOAsidePath.CreatePath(ProductModelMenu.OutputTiming.ToID(), OutputTimingMenu.TestPattern.ToID(), "1");
            if (LANLARELSeriesObject.ProductModelUnits.TryGetMatchValue(path, out value))
            {
                // A null value or a missing entry both select index 0.
                int index = value != null ? (int)value : 0;
                cmbTestPattern.SelectedIndex = index;
            }
            else
            {
                cmbTestPattern.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The contens of Control is updated depending on the context menu of the VideoWallGroup control
        /// </summary>
        private void VideoWallGroupContextMenuItemClicked(object sender, EventArgs e)
        {
            // The cast holds because this method is attached only to ItemsClicked, whose arguments
            // are VideoWallContextMenuEventArgs.
            var type = ((VideoWallContextMenuEventArgs)e).Type;

            switch (type)
            {
                // Items that change links or the aspects shown refresh the monitor panel; other
                // menu items are ignored here.
                case VideoWallContextMenu.Clear:
                case VideoWallContextMenu.AutoLink:
                case VideoWallContextMenu.InputAspect:
                case VideoWallContextMenu.OutputAspect:
                    LoadDisplayMonitorPanel();
                    break;
            }
        }

        void LoadDisplayMonitorPanel()
        {
            // Redraws the monitor panel from the current object state.
            displayMonitorPanel1.UpdateControls();
        }

        private void RunActionInStopEvent(Action action)
        {
            // Handlers are attached again afterwards even if they were not attached before; there
            // is no try/finally, so an exception in the action leaves them detached.
            this.RemoveEventHanlder();
            action();
            this.SetEventHanlder();
        }

        /// <summary>
        /// Visible of control Change by ApplictioMode
        /// </summary>
        private void ChangeVisibleByMode()
        {
            switch (ApplicationMode.CurrentMode)
            {
                // Edit mode hides apply-size-and-position and the status button; every other mode
                // shows both.
                case ApplicationModeType.Edit:
                    this.chkApplySizeAndPosition.Visible = false;
                    this.btnStatus.Visible = false;
                    break;
                default:
                    this.chkApplySizeAndPosition.Visible = true;
                    this.btnStatus.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Align VideoWallPictureBox to Cener
        /// </summary>
        private void CenteringVideoWallPictureBox()
        {
            // Example: group box width 400 and picture box width 300 give Left 50; an odd
            // difference is truncated by integer division.
            multiDisplayPictureBox1.Left = (groupBox1.Width - multiDisplayPictureBox1.Width) / 2;
            // Centres vertically in the space under label4; with label4.Bottom 30, group height
            // 330 and box height 200, Top is 30 + (330 - 30 - 200) / 2 = 80.
            multiDisplayPictureBox1.Top = label4.Bottom + ((groupBox1.Height - label4.Bottom - multiDisplayPictureBox1.Height) / 2);
        }

        /// <summary>
        /// Biforcation setting when check mounting
        /// </summary>
        private void ChangeMonitorMouting()
        {
            // Lowering Maximum to 1 pulls a larger vertical value down to 1, and because handlers
            // are attached here that change also sends the new grid type.
            SetVerticalMaximum();

            if (chkVerticalMounting.Checked)
            {
                // UpdateControls treats Deg90 as vertical mounting, so these two angles must stay
                // in step with it.
                Group.Monitors.Rotate(Rotate.Deg90);
            }
            else
            {
                Group.Monitors.Rotate(Rotate.Deg0);
            }

            CenteringVideoWallPictureBox();
        }

        /// <summary>
        /// Set numVertical UpDown Max
        /// </summary>
        private void SetVerticalMaximum()
        {
            if (chkVerticalMounting.Checked)
            {
                // Vertical mounting allows only one row.
                numVertical.Maximum = 1;
            }
            else
            {
                // Otherwise up to VideoWallTypeMax rows, the same limit the designer gives both
                // numeric boxes.
                numVertical.Maximum = VideoWallTypeMax;
            }
        }

        /// <summary>
        /// Obtain the setting value to request common setting of videowall
        /// </summary>
        private LANLARELSeriesVideoWallCommonParameter GetVideoWallCommonParameter()
        {
            // Takes a snapshot of the grid size, sync, mounting and test pattern for the request
            // that follows.
            VideoWallType type = new VideoWallType((int)numHorizontal.Value, (int)numVertical.Value);
            int externalSync = cmbExternalSync.SelectedIndex;
            bool verticalMounting = chkVerticalMounting.Checked;
            int testPattern = cmbTestPattern.SelectedIndex;

            return new LANLARELSeriesVideoWallCommonParameter(type, externalSync, verticalMounting, testPattern);
        }

        /// <summary>
        /// When any of LinkIds is cleared
        /// </summary>
        private void LinkIDCleared(object sender, EventArgs e)
        {
            // Passes the context menu's notice on to this control's subscribers.
            RaiseClearedLinkedID();
        }

        /// <summary>
        /// When any of LinkIds is cleared
        /// </summary>
        private void RaiseClearedLinkedID()
        {
            if (ClearedLinkedID != null)
            {
                // Raised with this panel as the sender, not the context menu.
                ClearedLinkedID(this, new EventArgs());
            }
        }

        /// <summary>
        /// Get id after registering created id
        /// </summary>
        /// <param name="productInfo"></param>
        /// <returns></returns>
        private MultiDisplayUnitID GetIDAfterCreatedID(ProductInformation productInfo)
        {
            // Format "N" gives 32 hex digits with no hyphens; the ID registered under it is then
            // looked up with the same string.
            string internalID = Guid.NewGuid().ToString("N");
            LANLARELSeriesObject.AddUnitID(productInfo, internalID);
            return LANLARELSeriesObject.GetID(internalID);
        }

        #endregion
    }
}

/*
 * Keeps one FDX2SeriesObject, the wall panel, the group combo box and the status strip in step
 * with each other. The constructor builds the controller, makes sure a group exists, subscribes
 * the panel and fills the combo box. It then registers the status callback and paints the title,
 * mode and connection, and only after that hooks the events of the object and ApplicationMode.
 * Those events redraw single parts of the form, while menu clicks go to the controller; several
 * clicks turn IOException or SendMessageException into an error box. FormClosed removes the
 * handlers from SetEventHandler and the status callback.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Main window of the FDX2 Series mode: the wall of the chosen video wall group, the menus of
    /// FDX2SeriesMainController and a status line with the connection and read progress.
    /// </summary>
    public partial class FDX2SeriesMainForm : Form
    {
        #region Properties
        /// <summary>
        /// Built in the constructor with this form and the object; the menu handlers forward their
        /// work to it.
        /// </summary>
        private FDX2SeriesMainController Controller { get; set; }

        private FDX2SeriesObject FDX2SeriesObject { get; set; }

        /// <summary>
        /// Key of the status line in DisplayStatusCallbackRegister.
        /// </summary>
        private readonly string StatusCallbackKey = typeof(FDX2SeriesMainForm).Name;
        #endregion

        #region Constructor
        public FDX2SeriesMainForm(FDX2SeriesObject fdx2SeriesObject, VideoWallCreatorRectangleManager manager)
        {
            InitializeComponent();

            FDX2SeriesObject = fdx2SeriesObject;
            Controller = new FDX2SeriesMainController(this, fdx2SeriesObject);

            // The wall always shows a group, and the object starts with none.
            EnsureGroup();

            // Subscribe must run before Group is set.
            videoWallPanel.Subscribe(this, fdx2SeriesObject, manager);
            // With a group selected here, SelectedIndexChanged fires and sets
            // videoWallPanel.Group, which is why the panel must be subscribed first.
            UpdateGroupComboBox();

            // NotifyStatus calls made later, as in StartRemoteControl and
            // menuWriteToUnitAll_Click, reach ShowStatus through this key.
            DisplayStatusCallbackRegister.RegisterDisplayStatusCallbacks(StatusCallbackKey, ShowStatus);
            UpdateTitle();
            UpdateMode();
            UpdateConnection();
            // Handlers are attached last, so nothing above is redrawn twice by its own events.
            SetEventHandler();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Each subscription here has a matching removal in RemoveEventHandler; keep the two lists
        /// paired when one changes.
        /// </summary>
        private void SetEventHandler()
        {
            FDX2SeriesObject.MultiDisplayGroups.CollectionChanged += GroupsChanged;
            FDX2SeriesObject.PatternNameChanged += PatternNameChanged;
            FDX2SeriesObject.IsConnectedChanged += IsConnectedChanged;
            FDX2SeriesObject.IsStatusUpdated += IsStatusUpdated;
            ApplicationMode.ChangedMode += ApplicationModeChanged;
        }

        private void RemoveEventHandler()
        {
            FDX2SeriesObject.MultiDisplayGroups.CollectionChanged -= GroupsChanged;
            FDX2SeriesObject.PatternNameChanged -= PatternNameChanged;
            FDX2SeriesObject.IsConnectedChanged -= IsConnectedChanged;
            FDX2SeriesObject.IsStatusUpdated -= IsStatusUpdated;
            ApplicationMode.ChangedMode -= ApplicationModeChanged;
        }

        /// <summary>
        /// Adds one group only when the collection is empty, so the combo box has at least one item
        /// to select. In the constructor this runs before SetEventHandler, so the explicit
        /// UpdateGroupComboBox call fills the list there.
        /// </summary>
        private void EnsureGroup()
        {
            if (FDX2SeriesObject.MultiDisplayGroups.Count == 0)
            {
                FDX2SeriesObject.MultiDisplayGroups.Add();
            }
        }

        /// <summary>
        /// Refills the group list, keeping the shown group when it still exists.
        /// </summary>
        private void UpdateGroupComboBox()
        {
            var current = videoWallPanel.Group;
            // Detached while the list is cleared and refilled, so passing states are not pushed to
            // the panel. It is attached again before the final selection, so that selection does
            // reach the panel.
            cmbGroup.SelectedIndexChanged -= cmbGroup_SelectedIndexChanged;
            cmbGroup.Items.Clear();
            foreach (var group in FDX2SeriesObject.MultiDisplayGroups)
            {
                // A renamed group is shown with its new name.
                group.NameChanged -= GroupNameChanged;
                // Removing first keeps one subscription per group over repeated refreshes, because
                // removing a handler that is not attached does nothing.
                group.NameChanged += GroupNameChanged;
                cmbGroup.Items.Add(group);
            }
            cmbGroup.SelectedIndexChanged += cmbGroup_SelectedIndexChanged;

            if (cmbGroup.Items.Count == 0) { return; }
            // Example: if the panel shows group B and B is still listed, B is selected again and
            // the change handler skips it because it already equals the panel's group. If B was
            // removed, the first group is selected and sent to the panel.
            cmbGroup.SelectedItem = current != null && cmbGroup.Items.Contains(current) ? current : cmbGroup.Items[0];
        }

        private void UpdateTitle()
        {
            // With a null or empty pattern name the title is the application name alone, otherwise
            // the application name, a dash and the pattern name.
            Text = string.IsNullOrEmpty(FDX2SeriesObject.PatternName)
                ? LANLAREL_Series_Multi.Properties.Resources.ApplicationName
                : LANLAREL_Series_Multi.Properties.Resources.ApplicationName + " - " + FDX2SeriesObject.PatternName;
        }

        private void UpdateMode()
        {
            // Only Synchronize counts as Online; any other mode reads Offline.
            lblMode.Text = ApplicationMode.CurrentMode == ApplicationModeType.Synchronize ? "Online" : "Offline";
        }

        /// <summary>
        /// The items that work on the unit are enabled only while one is connected.
        /// </summary>
        private void UpdateConnection()
        {
            bool connected = FDX2SeriesObject.IsConnected;
            // Version.Model is read only while connected.
            lblConnection.Text = connected
                ? LANLAREL_Series_Multi.Properties.Resources.Connected + " " + FDX2SeriesObject.Version.Model.ToID()
                : LANLAREL_Series_Multi.Properties.Resources.UnConnected;
            // Connect, Clear, Application mode, Edit groups and Version are not touched here and
            // keep their state.
            menuSaveVideoWallPattern.Enabled = connected;
            menuSaveSettingFiles.Enabled = connected;
            menuBackup.Enabled = connected;
            menuRestore.Enabled = connected;
            menuUnitSettings.Enabled = connected;
            menuStatus.Enabled = connected;
            menuWriteToUnitAll.Enabled = connected;
        }

        private void ShowStatus(string text, Color foreColor)
        {
            lblStatus.Text = text;
            lblStatus.ForeColor = foreColor;
            // Refresh repaints at once, so the text shows even when a long call follows on the
            // same thread.
            statusStrip.Refresh();
        }

        private void ShowCommunicationError()
        {
            MessageBox.Show(LANLAREL_Series_Multi.Properties.Resources.CommunicationError, LANLAREL_Series_Multi.Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Reads the whole unit, advancing the progress bar once per read step.
        /// </summary>
        private void StartRemoteControl()
        {
            // The maximum is the step count the object reports. The callback below clamps at it,
            // so with a total of 40, a 41st callback leaves Value at 40 instead of going past
            // Maximum.
            progressBar.Maximum = FDX2SeriesObject.GetTotalSequenceCount();
            progressBar.Value = 0;
            progressBar.Visible = true;
            DisplayStatusCallbackRegister.NotifyStatus(LANLAREL_Series_Multi.Properties.Resources.Load, Color.Black);
            Cursor = Cursors.WaitCursor;
            try
            {
                // Each step's callback moves the bar by one and repaints the strip.
                FDX2SeriesObject.StartRemoteControl(() =>
                {
                    progressBar.Value = Math.Min(progressBar.Maximum, progressBar.Value + 1);
                    statusStrip.Refresh();
                });
            }
            finally
            {
                // Cursor, bar and status line are reset even when the read throws; the exception
                // is not caught here and goes on to the caller.
                Cursor = Cursors.Default;
                progressBar.Visible = false;
                DisplayStatusCallbackRegister.NotifyStatus("", Color.Black);
            }
        }
        #endregion

        #region event
        private void GroupsChanged(object sender, EventArgs e)
        {
            UpdateGroupComboBox();
        }

        private void GroupNameChanged(object sender, string name)
        {
            UpdateGroupComboBox();
        }

        private void PatternNameChanged(object sender, EventArgs e)
        {
            UpdateTitle();
        }

        private void ApplicationModeChanged(object sender, ApplicationModeType mode)
        {
            UpdateMode();
        }

        private void IsConnectedChanged(object sender, EventArgs e)
        {
            UpdateConnection();
        }

        /// <summary>
        /// The read unit state (input, groups' settings) is shown on the wall.
        /// </summary>
        private void IsStatusUpdated(object sender, EventArgs e)
        {
            videoWallPanel.UpdateDisplay();
        }

        private void cmbGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            var group = cmbGroup.SelectedItem as MultiDisplayGroup;
            // A null cast result, or a group the panel already shows, leaves videoWallPanel.Group
            // unchanged.
            if (group != null && group != videoWallPanel.Group)
            {
                videoWallPanel.Group = group;
            }
        }

        private void menuConnect_Click(object sender, EventArgs e)
        {
            // StartRemoteControl is handed over as a callback; the controller decides if and when
            // it runs after the connect dialog.
            Controller.OpenConnectSettingForm(StartRemoteControl);
        }

        private void menuUnitSettings_Click(object sender, EventArgs e)
        {
            try
            {
                Controller.OpenUnitSettingForm(FDX2SeriesObject.UnitIDs);
            }
            catch (IOException)
            {
                ShowCommunicationError();
            }
            // The wall is redrawn after the dialog both when it ends normally and after a
            // communication error.
            videoWallPanel.UpdateDisplay();
        }

        private void menuStatus_Click(object sender, EventArgs e)
        {
            try
            {
                Controller.OpenStatusForm(this);
            }
            catch (IOException)
            {
                ShowCommunicationError();
            }
        }

        private void menuWriteToUnitAll_Click(object sender, EventArgs e)
        {
            // Nothing is written unless the user answers OK.
            if (MessageBox.Show(LANLAREL_Series_Multi.Properties.Resources.WriteToUnitQuestion, LANLAREL_Series_Multi.Properties.Resources.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }

            DisplayStatusCallbackRegister.NotifyStatus(LANLAREL_Series_Multi.Properties.Resources.PleaseWait, Color.Black);
            try
            {
                // Only SendMessageException is caught here; the status line then shows the error
                // in red and an error box follows.
                Controller.WriteToUnitAll();
                DisplayStatusCallbackRegister.NotifyStatus(LANLAREL_Series_Multi.Properties.Resources.WriteToUnitEnd, Color.Black);
            }
            catch (BRIVIRIO.IO.SendMessageException)
            {
                DisplayStatusCallbackRegister.NotifyStatus(LANLAREL_Series_Multi.Properties.Resources.CommunicationError, Color.Red);
                ShowCommunicationError();
            }
        }

        private void menuApplicationMode_Click(object sender, EventArgs e)
        {
            Controller.OpenApplicationModeForm();
        }

        private void menuEditGroups_Click(object sender, EventArgs e)
        {
            Controller.OpenEditGroupeForm();
        }

        private void menuSaveVideoWallPattern_Click(object sender, EventArgs e)
        {
            try
            {
                Controller.OpenSaveVideoWallPatternForm();
            }
            catch (IOException)
            {
                ShowCommunicationError();
            }
        }

        private void menuSaveSettingFiles_Click(object sender, EventArgs e)
        {
            Controller.WriteVideoWallPattern();
        }

        private void menuBackup_Click(object sender, EventArgs e)
        {
            Controller.OpenBackupForm();
        }

        private void menuRestore_Click(object sender, EventArgs e)
        {
            Controller.OpenRestoreForm();
        }

        private void menuClear_Click(object sender, EventArgs e)
        {
            Controller.ClearObject();
            // Clear removes every group.
            EnsureGroup();
        }

        private void menuVersion_Click(object sender, EventArgs e)
        {
            Controller.OpenVersionForm();
        }

        private void FDX2SeriesMainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Status messages sent after closing no longer reach this form's labels once its key
            // is removed.
            RemoveEventHandler();
            DisplayStatusCallbackRegister.RemoveDisplayStatusCallbacks(StatusCallbackKey);
        }
        #endregion
    }
}

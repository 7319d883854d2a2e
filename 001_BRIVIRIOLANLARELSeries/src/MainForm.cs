/*
 * Runs the main window of the LANLAREL Series mode. The constructor builds a MainController, makes
 * sure at least one video wall group exists, fills the tree and group list, registers the status
 * line and then attaches handlers. Changes to the object's unit list, groups, pattern name or the
 * application mode refresh the tree, the group list, the title or the mode label. Menu clicks go
 * to the controller, and communication exceptions become an error dialog. FormClosed undoes the
 * handler and callback registrations made at startup.
 */
using BRIVIRIO.IO;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Main window of the LANLAREL Series mode: the unit list (drag source), the wall of the chosen
    /// video wall group, the menus of MainController and a status line.
    /// </summary>
    public partial class MainForm : Form
    {
        #region Properties
        /// <summary>
        /// Built in the constructor around this form; almost every menu handler delegates its work
        /// to it.
        /// </summary>
        private MainController Controller { get; set; }

        private LANLARELSeriesMultiObject LANLARELSeriesObject { get; set; }

        /// <summary>
        /// Key of the status line in DisplayStatusCallbackRegister.
        /// </summary>
        private readonly string StatusCallbackKey = typeof(MainForm).Name;

        /// <summary>
        /// Unit IDs of the linked cells selected on the wall; empty when none is.
        /// </summary>
        private List<MultiDisplayUnitID> SelectedUnitIDs
        {
            get
            {
                // The wall's selection can be null, which yields an empty list. Cells without an
                // ID are dropped, so three selected cells with one unlinked give two IDs.
                var selected = videoWallPanel.VideoWallPictureBox.SelectedCollection;
                if (selected == null) { return new List<MultiDisplayUnitID>(); }
                return selected.Where(s => s.ID != null).Select(s => s.ID).ToList();
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// UpdateGroupComboBox sets SelectedItem with its handler attached, so it pushes a group to
        /// the panel; calling it after videoWallPanel.Subscribe keeps the required order. Handlers
        /// are attached last, so the initial fills do not trigger refreshes.
        /// </summary>
        public MainForm(LANLARELSeriesMultiObject lanlarelSeriesObject, VideoWallCreatorRectangleManager manager)
        {
            InitializeComponent();

            LANLARELSeriesObject = lanlarelSeriesObject;
            Controller = new MainController(this, lanlarelSeriesObject);

            // The wall always shows a group, and the object starts with none.
            EnsureGroup();

            // Subscribe must run before Group is set.
            videoWallPanel.Subscribe(this, lanlarelSeriesObject, manager);
            treeView.Subscribe(lanlarelSeriesObject.ProductInformationGroup, lanlarelSeriesObject.MultiDisplayGroups);
            treeView.UpdateTreeView();
            UpdateGroupComboBox();

            // NotifyStatus calls made elsewhere reach ShowStatus through this key until FormClosed
            // removes it.
            DisplayStatusCallbackRegister.RegisterDisplayStatusCallbacks(StatusCallbackKey, ShowStatus);
            UpdateTitle();
            UpdateMode();
            SetEventHandler();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Must stay paired with RemoveEventHandler. ApplicationMode is reached through its type
        /// name, so without removal its event would keep a closed form referenced and keep updating
        /// it.
        /// </summary>
        private void SetEventHandler()
        {
            LANLARELSeriesObject.ProductInformationGroup.CollectionChanged += ProductInformationChanged;
            LANLARELSeriesObject.MultiDisplayGroups.CollectionChanged += GroupsChanged;
            LANLARELSeriesObject.PatternNameChanged += PatternNameChanged;
            ApplicationMode.ChangedMode += ApplicationModeChanged;
        }

        private void RemoveEventHandler()
        {
            LANLARELSeriesObject.ProductInformationGroup.CollectionChanged -= ProductInformationChanged;
            LANLARELSeriesObject.MultiDisplayGroups.CollectionChanged -= GroupsChanged;
            LANLARELSeriesObject.PatternNameChanged -= PatternNameChanged;
            ApplicationMode.ChangedMode -= ApplicationModeChanged;
        }

        /// <summary>
        /// Adds one default group when the list is empty and leaves existing groups untouched.
        /// </summary>
        private void EnsureGroup()
        {
            if (LANLARELSeriesObject.MultiDisplayGroups.Count == 0)
            {
                LANLARELSeriesObject.MultiDisplayGroups.Add();
            }
        }

        /// <summary>
        /// Refills the group list, keeping the shown group when it still exists.
        /// </summary>
        private void UpdateGroupComboBox()
        {
            // The shown group is read before the list is cleared. The selection handler is
            // detached during the refill so clearing and re-adding do not push a passing selection
            // to the panel.
            var current = videoWallPanel.Group;
            cmbGroup.SelectedIndexChanged -= cmbGroup_SelectedIndexChanged;
            cmbGroup.Items.Clear();
            foreach (var group in LANLARELSeriesObject.MultiDisplayGroups)
            {
                // A renamed group is shown with its new name.
                group.NameChanged -= GroupNameChanged;
                // Removing the handler before adding it keeps one subscription per group across
                // repeated refills, so one rename causes one refill.
                group.NameChanged += GroupNameChanged;
                cmbGroup.Items.Add(group);
            }
            cmbGroup.SelectedIndexChanged += cmbGroup_SelectedIndexChanged;

            // With no groups, the list is left with no selection and the panel keeps its group.
            if (cmbGroup.Items.Count == 0) { return; }
            // If the shown group was deleted, the first group is chosen instead. The handler is
            // attached again by now, so this selection reaches the panel.
            cmbGroup.SelectedItem = current != null && cmbGroup.Items.Contains(current) ? current : cmbGroup.Items[0];
        }

        private void UpdateTitle()
        {
            // A pattern name of "Lobby" gives "<application name> - Lobby"; a null or empty name
            // gives the application name alone.
            Text = string.IsNullOrEmpty(LANLARELSeriesObject.PatternName)
                ? LANLAREL_Series_Multi.Properties.Resources.ApplicationName
                : LANLAREL_Series_Multi.Properties.Resources.ApplicationName + " - " + LANLARELSeriesObject.PatternName;
        }

        private void UpdateMode()
        {
            // Only Synchronize counts as Online; any other mode is shown as Offline.
            lblMode.Text = ApplicationMode.CurrentMode == ApplicationModeType.Synchronize ? "Online" : "Offline";
        }

        private void ShowStatus(string text, Color foreColor)
        {
            lblStatus.Text = text;
            lblStatus.ForeColor = foreColor;
            // Repaints at once, because callers such as WriteToUnitAll block the UI thread right
            // after setting the text.
            statusStrip.Refresh();
        }

        private void ShowCommunicationError()
        {
            MessageBox.Show(LANLAREL_Series_Multi.Properties.Resources.CommunicationError, LANLAREL_Series_Multi.Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion

        #region event
        private void ProductInformationChanged(object sender, EventArgs e)
        {
            // Range searches add units from a worker thread.
            if (InvokeRequired)
            {
                // Invoke waits until the UI thread has rebuilt the tree before the worker goes on.
                Invoke(new Action(treeView.UpdateTreeView));
                return;
            }
            treeView.UpdateTreeView();
        }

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

        private void cmbGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            var group = cmbGroup.SelectedItem as MultiDisplayGroup;
            // Choosing the group already shown does not reassign it to the panel.
            if (group != null && group != videoWallPanel.Group)
            {
                videoWallPanel.Group = group;
            }
        }

        private void menuUnit_DropDownOpening(object sender, EventArgs e)
        {
            // Settings needs at least one selected unit and Copy settings exactly one.
            // menuCopySettings_Click takes First() and relies on this check.
            int count = SelectedUnitIDs.Count;
            menuUnitSettings.Enabled = 0 < count;
            menuCopySettings.Enabled = count == 1;
        }

        private void menuAddUnits_Click(object sender, EventArgs e)
        {
            Controller.OpenAddIPAddressForm();
        }

        private void menuUnitSettings_Click(object sender, EventArgs e)
        {
            try
            {
                // Only an IOException is turned into the error dialog; other exceptions propagate.
                Controller.OpenUnitSettingForm(SelectedUnitIDs);
            }
            catch (IOException)
            {
                ShowCommunicationError();
            }
            // Runs on success and on failure, so the wall shows any settings changed before an
            // error.
            videoWallPanel.UpdateDisplay();
        }

        private void menuCopySettings_Click(object sender, EventArgs e)
        {
            Controller.OpenCopySettingsForm(SelectedUnitIDs.First());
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
            // Any answer other than OK cancels before anything is sent.
            if (MessageBox.Show(LANLAREL_Series_Multi.Properties.Resources.WriteToUnitQuestion, LANLAREL_Series_Multi.Properties.Resources.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }

            DisplayStatusCallbackRegister.NotifyStatus(LANLAREL_Series_Multi.Properties.Resources.PleaseWait, Color.Black);
            try
            {
                // Runs on the UI thread, so the "please wait" text stays until it returns. A
                // SendMessageException turns the status red and shows a dialog; other exceptions
                // are not caught here.
                Controller.WriteToUnitAll();
                DisplayStatusCallbackRegister.NotifyStatus(LANLAREL_Series_Multi.Properties.Resources.WriteToUnitEnd, Color.Black);
            }
            catch (SendMessageException)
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
            // Unlike the other save action, this call is not wrapped in a try block.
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
            // The group list's CollectionChanged refills the combo box, and EnsureGroup's add
            // refills it again with the new group.
            Controller.ClearObject();
            // Clear removes every group.
            EnsureGroup();
        }

        private void menuVersion_Click(object sender, EventArgs e)
        {
            Controller.OpenVersionForm();
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Unhooks every handler from SetEventHandler and the status callback from the
            // constructor.
            RemoveEventHandler();
            DisplayStatusCallbackRegister.RemoveDisplayStatusCallbacks(StatusCallbackKey);
        }
        #endregion
    }
}

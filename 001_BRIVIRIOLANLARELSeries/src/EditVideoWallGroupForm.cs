/*
 * Lists the video wall groups of a configurator object and lets the user add, rename and delete
 * them while the window stays open. Show takes the shared MultiDisplayGroupCollection and
 * subscribes to its CollectionChanged event, and FormClosed unsubscribes. Every change from this
 * form or from elsewhere goes through UpdateDisplay, which rebuilds the list, keeps the selection
 * where it can, and resets the buttons. The button handlers only change the collection or a
 * group's name.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using BRIVIRIO.IO;

namespace BRIVIRIO.LANLARELSeries
{
    using Properties = LANLAREL_Series_Multi.Properties;

    /// <summary>
    /// Modeless editor of the video wall groups: adds a group under a free default name, renames
    /// and deletes groups. MultiDisplayGroupCollection holds at most 16 groups, and the last group
    /// cannot be deleted, because the main window always shows one.
    /// </summary>
    public partial class EditVideoWallGroupForm : Form
    {
        #region Variables
        /// <summary>
        /// Add is disabled at this count; with 16 groups btnAdd is greyed out.
        /// </summary>
        private const int GroupMaximum = 16;
        private MultiDisplayGroupCollection Groups { get; set; }
        #endregion

        #region Constructor
        public EditVideoWallGroupForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Method
        /// <summary>
        /// Show must be used instead of the base Show, because it sets Groups, which every handler
        /// reads.
        /// </summary>
        public void Show(VideoWallConfiguratorObject videoWallConfiguratorObject)
        {
            this.Groups = videoWallConfiguratorObject.MultiDisplayGroups;
            // Groups may also change while this form is open (mode change, loading a pattern).
            this.Groups.CollectionChanged += Groups_CollectionChanged;
            UpdateDisplay();
            base.Show();
        }

        private void UpdateDisplay()
        {
            // The selection is taken before Items.Clear drops it, so it can be restored after the
            // rebuild.
            var selected = this.lstGroups.SelectedItem as MultiDisplayGroup;
            this.lstGroups.BeginUpdate();
            this.lstGroups.Items.Clear();
            foreach (var group in this.Groups)
            {
                this.lstGroups.Items.Add(group);
            }
            this.lstGroups.EndUpdate();
            // The old group stays selected if it is still in the collection; otherwise the first
            // group is selected, or nothing on an empty collection. Setting SelectedItem runs
            // lstGroups_SelectedIndexChanged, which copies the name into the text box.
            this.lstGroups.SelectedItem = selected != null && this.Groups.Contains(selected) ? selected : this.Groups.Count > 0 ? this.Groups[0] : null;
            ChangeEnableButtons();
        }

        private void ChangeEnableButtons()
        {
            var hasSelection = this.lstGroups.SelectedItem != null;
            this.btnAdd.Enabled = this.Groups.Count < GroupMaximum;
            this.btnRename.Enabled = hasSelection;
            // Delete needs at least two groups, so one group always remains.
            this.btnDelete.Enabled = hasSelection && 1 < this.Groups.Count;
        }

        /// <summary>
        /// A group name becomes a folder and file name when the pattern is saved, and a field of
        /// the comma-separated group file.
        /// </summary>
        private bool IsValidGroupName(string name)
        {
            return FileHelper.IsValidFileName(name) && !FileHelper.ContainsDirectorySeparatorChar(name) && !name.Contains(",");
        }
        #endregion

        #region event
        private void Groups_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            UpdateDisplay();
        }

        private void EditVideoWallGroupForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Without this the collection would keep calling UpdateDisplay on a closed form.
            this.Groups.CollectionChanged -= Groups_CollectionChanged;
        }

        private void lstGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            var group = this.lstGroups.SelectedItem as MultiDisplayGroup;
            if (group != null)
            {
                this.txtGroupName.Text = group.Name;
            }
            ChangeEnableButtons();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.Groups.Add();
            // Selecting the group at the last index moves its name into the text box through
            // lstGroups_SelectedIndexChanged.
            this.lstGroups.SelectedItem = this.Groups[this.Groups.Count - 1];
        }

        private void btnRename_Click(object sender, EventArgs e)
        {
            var group = (MultiDisplayGroup)this.lstGroups.SelectedItem;
            var name = this.txtGroupName.Text;
            // Keeping the same name returns early, so the group does not clash with itself in
            // ContainsName.
            if (name == group.Name)
            {
                return;
            }
            if (!IsValidGroupName(name) || this.Groups.ContainsName(name))
            {
                MessageBox.Show(string.Format(Properties.Resources.IllegalValue, this.lblGroupName.Text), Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            group.Name = name;
            // The list is rebuilt because the ListBox does not pick up the new Name on its own.
            UpdateDisplay();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            var group = (MultiDisplayGroup)this.lstGroups.SelectedItem;
            // Only the collection changes here; refreshing the list is left to
            // Groups_CollectionChanged.
            this.Groups.Remove(group);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}

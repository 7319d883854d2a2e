/*
 * Dialog for saving the current video wall into one numbered pattern slot under a name. ShowDialog
 * takes the configurator object, caps the number box at the pattern count and fills the slot list.
 * Picking a list row or changing the number shows that slot's name or a suggested one. Saving
 * checks the name, asks before overwriting a registered slot, then saves through
 * VideoWallPatternController and redraws the list.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    using Properties = LANLAREL_Series_Multi.Properties;

    /// <summary>
    /// Dialog that saves the current video wall to preset memory 1..16 of every unit in the groups
    /// and registers it under a name in the pattern list, through
    /// VideoWallPatternController.SavePresetMemory.
    /// </summary>
    public partial class VideoWallPatternForm : Form
    {
        #region Variables
        /// <summary>
        /// Null until ShowDialog sets it, which nudNumber_ValueChanged guards against.
        /// </summary>
        private VideoWallConfiguratorObject VideoWallConfiguratorObject { get; set; }
        #endregion

        #region Constructor
        public VideoWallPatternForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Method
        /// <summary>
        /// Must be called instead of the parameterless ShowDialog, which would leave the
        /// configurator object unset.
        /// </summary>
        public DialogResult ShowDialog(VideoWallConfiguratorObject videoWallConfiguratorObject)
        {
            this.VideoWallConfiguratorObject = videoWallConfiguratorObject;
            // The box is 1-based, so number - 1 always indexes VideoWallPatterns in ShowPattern
            // and btnSave_Click.
            this.nudNumber.Maximum = videoWallConfiguratorObject.VideoWallPatterns.Count;
            UpdateDisplay();
            return base.ShowDialog();
        }

        private void UpdateDisplay()
        {
            this.lvwPatterns.Items.Clear();
            // Rows are numbered from 1 to match the number box; the third pattern is listed as
            // "3".
            var number = 1;
            foreach (var pattern in this.VideoWallConfiguratorObject.VideoWallPatterns)
            {
                var text = IsRegistered(pattern) ? pattern.Name : Properties.Resources.NotRegisteredVideoWallPattern;
                this.lvwPatterns.Items.Add(new ListViewItem(new[] { number.ToString(), text }));
                number++;
            }
            // Refreshes the name box directly, because ValueChanged does not fire when the number
            // stays the same.
            ShowPattern((int)this.nudNumber.Value);
        }

        private void ShowPattern(int number)
        {
            var pattern = this.VideoWallConfiguratorObject.VideoWallPatterns[number - 1];
            // An empty slot 5 suggests PatternBaseName followed by "5".
            this.txtName.Text = IsRegistered(pattern) ? pattern.Name : Properties.Resources.PatternBaseName + number;
        }

        /// <summary>
        /// Empty slots have no name (null, or empty once read back from the pattern list file).
        /// </summary>
        private static bool IsRegistered(MultiDisplayPattern pattern)
        {
            return !string.IsNullOrEmpty(pattern.Name);
        }

        private void SavePresetMemory(int number, string name)
        {
            try
            {
                // A new controller is built for each save from the current configurator object.
                var controller = new VideoWallPatternController(this.VideoWallConfiguratorObject);
                controller.SavePresetMemory(number, name);
                MessageBox.Show(Properties.Resources.Saved, Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (FileReadException)
            {
                // No pattern list is recorded in the config file.
                MessageBox.Show(Properties.Resources.ErrorReadingFile, Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (FileNotFoundException)
            {
                // The pattern list file named in the config file is gone.
                MessageBox.Show(Properties.Resources.NotExistFile, Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (IOException)
            {
                // FileNotFoundException derives from IOException, so its catch must stay above
                // this one; any other I/O failure is reported as a communication error.
                MessageBox.Show(Properties.Resources.CommunicationError, Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ChangeTextStatusStrip(string message)
        {
            this.toolStripStatusLabel1.Text = message;
            // The save runs on the UI thread, so the label is repainted now rather than after the
            // save returns.
            this.Refresh();
        }
        #endregion

        #region event
        private void lvwPatterns_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lvwPatterns.SelectedIndices.Count > 0)
            {
                // List indices start at 0 and the box at 1; setting Value raises
                // nudNumber_ValueChanged, which shows the name.
                this.nudNumber.Value = this.lvwPatterns.SelectedIndices[0] + 1;
            }
        }

        private void nudNumber_ValueChanged(object sender, EventArgs e)
        {
            // ValueChanged can fire before ShowDialog supplies the object, and ShowPattern would
            // then dereference null.
            if (this.VideoWallConfiguratorObject != null)
            {
                ShowPattern((int)this.nudNumber.Value);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            var number = (int)this.nudNumber.Value;
            var name = this.txtName.Text;
            // The name is a field of the comma-separated pattern list file.
            if (string.IsNullOrWhiteSpace(name) || name.Contains(","))
            {
                MessageBox.Show(string.Format(Properties.Resources.IllegalValue, this.lblName.Text), Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Only a registered slot asks for confirmation; && skips the prompt for an empty slot.
            if (IsRegistered(this.VideoWallConfiguratorObject.VideoWallPatterns[number - 1])
                && MessageBox.Show(Properties.Resources.WantToOverWrite, Properties.Resources.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }

            // Blocks a second click while the save runs; the finally block re-enables it even if
            // an exception escapes.
            this.btnSave.Enabled = false;
            this.ChangeTextStatusStrip(Properties.Resources.PleaseWait);
            try
            {
                SavePresetMemory(number, name);
                // Redraws the list from VideoWallPatterns so that a newly registered name appears.
                UpdateDisplay();
            }
            finally
            {
                this.btnSave.Enabled = true;
                this.ChangeTextStatusStrip(string.Empty);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}

using System;
using System.IO;
using System.Security;
using System.Windows.Forms;
using BRIVIRIO.IO;

namespace BRIVIRIO.LANLARELSeries
{
    using Properties = LANLAREL_Series_Multi.Properties;

    /// <summary>
    /// Dialog that reads a video wall pattern file written by SaveSettingFileForm (the pattern
    /// file, its group files and unit workbooks) into the object through LoadSettingFileController.
    /// </summary>
    public partial class LoadSettingFileForm : Form
    {
        #region Variables
        private VideoWallConfiguratorObject VideoWallConfiguratorObject { get; set; }
        #endregion

        #region Constructor
        public LoadSettingFileForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Method
        /// <summary>
        /// Returns OK only after the whole pattern was read. A failed read keeps the dialog open;
        /// the close button returns Cancel.
        /// </summary>
        public static DialogResult ShowDialog(VideoWallConfiguratorObject videoWallConfiguratorObject)
        {
            using (var form = new LoadSettingFileForm())
            {
                form.VideoWallConfiguratorObject = videoWallConfiguratorObject;
                return form.ShowDialog();
            }
        }

        private bool ReadVideoWallPatternFile(string filePath)
        {
            try
            {
                var controller = new LoadSettingFileController(this.VideoWallConfiguratorObject);
                if (controller.ReadVideoWallPatternFile(filePath))
                {
                    return true;
                }
            }
            catch (Exception ex) when (ex is IOException || ex is FormatException || ex is ArgumentException || ex is UnauthorizedAccessException || ex is SecurityException)
            {
                // A group file or unit workbook that is missing or malformed, or, when synchronizing,
                // a unit that does not answer.
            }

            MessageBox.Show(Properties.Resources.LoadFileError, Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        private void ChangeTextStatusStrip(string message)
        {
            this.toolStripStatusLabel1.Text = message;
            this.Refresh();
        }
        #endregion

        #region event
        private void btnFileDialog_Click(object sender, EventArgs e)
        {
            var f = new OpenFileDialog();
            f.Filter = "All files (*.*)|*.*|txt files (*.txt)|*.txt";
            f.FilterIndex = 2;
            f.RestoreDirectory = true;
            // SaveSettingFileForm saves under <user folder>\<pattern list name>\EditFile by default.
            f.InitialDirectory = Program.UserFolderPath + "\\" + this.VideoWallConfiguratorObject.PatternListName + "\\EditFile";

            if (f.ShowDialog() == DialogResult.OK)
            {
                this.txtPatternFile.Text = f.FileName;
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            if (!FileHelper.IsValidFileName(this.txtPatternFile.Text) || !FileHelper.IsSpecificExtension(this.txtPatternFile.Text, ExtensionType.Txt))
            {
                MessageBox.Show(string.Format(Properties.Resources.IllegalValue, this.lblPatternFile.Text), Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            this.btnApply.Enabled = false;
            this.ChangeTextStatusStrip(Properties.Resources.PleaseWait);
            try
            {
                if (ReadVideoWallPatternFile(this.txtPatternFile.Text))
                {
                    MessageBox.Show(Properties.Resources.CompleteReadFile, Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.DialogResult = DialogResult.OK;
                    Close();
                }
            }
            finally
            {
                this.btnApply.Enabled = true;
                this.ChangeTextStatusStrip(string.Empty);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion
    }
}

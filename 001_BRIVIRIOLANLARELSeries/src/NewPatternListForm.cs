/*
 * Takes a list name and a folder, checks them, writes the pattern list file and the config file,
 * and only then sets PatternListName on the shared object. The static ShowDialog sets both private
 * properties before the form is shown. The Load handler then fills in default values. Apply checks
 * the name first and the folder second, then calls WritePatternList. The form closes with OK only
 * when that call returns true. A declined overwrite or an I/O failure returns false and leaves the
 * dialog open, so the user can change the values and try again.
 */
using System;
using System.IO;
using System.Security;
using System.Windows.Forms;
using BRIVIRIO.IO;

namespace BRIVIRIO.LANLARELSeries
{
    using Properties = LANLAREL_Series_Multi.Properties;

    /// <summary>
    /// Dialog that starts a new pattern list: it names the list, writes the pattern list file
    /// (folder\name.txt) with the object's patterns and records that path in the config file, as
    /// LoadPatternListForm does for a list read from a file.
    /// </summary>
    public partial class NewPatternListForm : Form
    {
        #region Variables
        /// <summary>
        /// Set by ShowDialog before the form is shown. Its VideoWallPatterns are written out, and
        /// its PatternListName changes only after both writes succeed.
        /// </summary>
        private VideoWallConfiguratorObject VideoWallConfiguratorObject { get; set; }
        private bool AcceptCreateNewFile { get; set; }
        #endregion

        #region Constructor
        public NewPatternListForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Method
        /// <summary>
        /// Returns OK only after both files were written; Cancel leaves the object and the files as
        /// they were. acceptCreateNewFile is passed to PatternListFileWriter.
        /// </summary>
        public static DialogResult ShowDialog(VideoWallConfiguratorObject videoWallConfiguratorObject, bool acceptCreateNewFile)
        {
            // A modal form is not disposed when it closes, so the using block disposes it once
            // ShowDialog returns.
            using (var form = new NewPatternListForm())
            {
                form.VideoWallConfiguratorObject = videoWallConfiguratorObject;
                form.AcceptCreateNewFile = acceptCreateNewFile;
                // The result is OK only when btnApply set it; the Cancel button or Escape (through
                // CancelButton) gives Cancel.
                return form.ShowDialog();
            }
        }

        private bool WritePatternList(string name, string filePath)
        {
            // The user is asked before an existing file is replaced; answering Cancel returns
            // false before anything is written.
            if (File.Exists(filePath))
            {
                if (MessageBox.Show(Properties.Resources.ExistSameNameFile + Environment.NewLine + Properties.Resources.WantToOverWrite, Properties.Resources.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                {
                    return false;
                }
            }

            try
            {
                // Creates the folder and any missing parent folders, so a folder typed in that
                // does not exist yet still works; an existing folder is left as is.
                Directory.CreateDirectory(Path.GetDirectoryName(filePath));
                var writer = new PatternListFileWriter();
                writer.Write(filePath, new PatternListFile(name, this.VideoWallConfiguratorObject.VideoWallPatterns), this.AcceptCreateNewFile);

                // Runs after the pattern list write, so if that write throws, the config file is
                // not touched.
                new ConfigFileWriter().Write(GetConfigFilePath(), filePath);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is SecurityException)
            {
                // Only these three exception types are caught here; any other exception leaves
                // this method unhandled.
                MessageBox.Show(Properties.Resources.LoadFileError, Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Reached only after both writes have completed.
            this.VideoWallConfiguratorObject.PatternListName = name;
            return true;
        }

        private static string GetConfigFilePath()
        {
            // For example, the UserAppDataPath folder plus "\" plus the config file name from
            // Program.
            return Application.UserAppDataPath + "\\" + Program.GetConfigFileName();
        }
        #endregion

        #region event
        private void NewPatternListForm_Load(object sender, EventArgs e)
        {
            // Defaults shown when the dialog opens; the user can edit both.
            this.txtPatternListName.Text = Properties.Resources.SolutionBaseName;
            this.txtFolder.Text = Program.UserFolderPath;
        }

        private void btnFolderDialog_Click(object sender, EventArgs e)
        {
            var f = new FolderBrowserDialog();
            // If the picker is cancelled, the folder text keeps its previous value.
            if (f.ShowDialog() == DialogResult.OK)
            {
                this.txtFolder.Text = f.SelectedPath;
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            var name = this.txtPatternListName.Text;
            // The name becomes the file name, so it may not hold a folder separator.
            if (!FileHelper.IsValidFileName(name) || FileHelper.ContainsDirectorySeparatorChar(name))
            {
                MessageBox.Show(string.Format(Properties.Resources.IllegalValue, this.lblPatternListName.Text), Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // For example, folder "C:\Work" and name "List1" give "C:\Work\List1.txt".
            var filePath = this.txtFolder.Text + "\\" + name + ".txt";
            // This check runs only after the name has passed, so a bad name is reported before a
            // bad folder.
            if (!FileHelper.IsValidFolderName(this.txtFolder.Text) || !FileHelper.IsValidFileName(filePath))
            {
                MessageBox.Show(string.Format(Properties.Resources.IllegalValue, this.lblFolder.Text), Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (WritePatternList(name, filePath))
            {
                // Set only on success, so a failed write keeps the dialog open for another try.
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Cancel writes nothing and leaves PatternListName unchanged.
            this.DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion
    }
}

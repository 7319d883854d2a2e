using System;
using System.IO;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Reads the backup memory of every unit of every group into a folder: one file per unit, one
    /// management file per group and one for the pattern. FDX2SeriesBackupForm does the same for the
    /// connected FDX2 unit.
    /// </summary>
    public partial class LANLARELSeriesBackupForm : Form
    {
        #region Properties

        protected VideoWallConfiguratorObject VideoWallConfiguratorObject { get; set; }

        protected VideoWallPatternBackupFileObject PatternBackupFileObject { get; set; }

        /// <summary>
        /// The model whose backup memory types set the progress maximum.
        /// </summary>
        protected virtual ProductModel ProductModel => LANLARELSeriesMultiObject.CurrentProductModel;

        #endregion

        #region Constructors

        public LANLARELSeriesBackupForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        public static void ShowDialog(LANLARELSeriesMultiObject lanlarelSeriesObject)
        {
            using (var form = new LANLARELSeriesBackupForm())
            {
                form.Subscribe(lanlarelSeriesObject);
                form.ShowDialog();
            }
        }

        /// <summary>
        /// The backup covers the groups as they are now; Backup stays disabled when no group holds
        /// a unit.
        /// </summary>
        public void Subscribe(LANLARELSeriesMultiObject lanlarelSeriesObject)
        {
            VideoWallConfiguratorObject = lanlarelSeriesObject;
            PatternBackupFileObject = VideoWallPatternBackupFileObject.Create(lanlarelSeriesObject.PatternName, lanlarelSeriesObject.MultiDisplayGroups);
            btnBackup.Enabled = PatternBackupFileObject.IsNeedBackup;
        }

        #endregion

        #region Private Methods

        private void btnFolder_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txtFolder.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// Each unit reports progress once per backup memory type, 0 to BackupMemoryTypeCount.
        /// </summary>
        private void btnBackup_Click(object sender, EventArgs e)
        {
            if (!Directory.Exists(txtFolder.Text))
            {
                MessageBox.Show(LANLAREL_Series_Multi.Properties.Resources.NotExistFile, LANLAREL_Series_Multi.Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            btnBackup.Enabled = false;
            ChangeTextStatusStrip(LANLAREL_Series_Multi.Properties.Resources.PleaseWait);
            progressBar1.Value = 0;
            progressBar1.Maximum = PatternBackupFileObject.BackupFileObjecCount * (ProductModel.BackupMemoryTypeCount() + 1);

            try
            {
                PatternBackupFileObject.ChangeFolderPath(txtFolder.Text);
                new VideoWallPatternBackup(VideoWallConfiguratorObject.Clients).SavePatternFolderFiles(PatternBackupFileObject, txtFolder.Text, Progress);
                MessageBox.Show(LANLAREL_Series_Multi.Properties.Resources.CompleteWriteFile, LANLAREL_Series_Multi.Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (IOException)
            {
                MessageBox.Show(LANLAREL_Series_Multi.Properties.Resources.CommunicationError, LANLAREL_Series_Multi.Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                ChangeTextStatusStrip(string.Empty);
                btnBackup.Enabled = true;
            }
        }

        private void Progress(int count)
        {
            progressBar1.Value = Math.Min(progressBar1.Maximum, progressBar1.Value + count);
            progressBar1.Refresh();
        }

        private void ChangeTextStatusStrip(string message)
        {
            toolStripStatusLabel1.Text = message;
            Refresh();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}

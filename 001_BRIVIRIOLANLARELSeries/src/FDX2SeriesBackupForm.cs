using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Reads the backup memory of the connected FDX2 unit into a folder: the unit file in a folder
    /// named after the model, its management file there, and the pattern file beside it.
    /// </summary>
    public partial class FDX2SeriesBackupForm : Form
    {
        #region Properties

        private FDX2SeriesObject FDX2SeriesObject { get; set; }

        private VideoWallPatternBackupFileObject PatternBackupFileObject { get; set; }

        #endregion

        #region Constructors

        public FDX2SeriesBackupForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        public static void ShowDialog(FDX2SeriesObject fdx2SeriesObject)
        {
            using (var form = new FDX2SeriesBackupForm())
            {
                form.Subscribe(fdx2SeriesObject);
                form.ShowDialog();
            }
        }

        /// <summary>
        /// All outputs belong to one unit, so the backup holds that unit once, whatever the groups
        /// link. Backup stays disabled while no unit is connected.
        /// </summary>
        public void Subscribe(FDX2SeriesObject fdx2SeriesObject)
        {
            FDX2SeriesObject = fdx2SeriesObject;
            btnBackup.Enabled = fdx2SeriesObject.IsConnected;
            if (!fdx2SeriesObject.IsConnected)
            {
                return;
            }

            var unitID = fdx2SeriesObject.UnitIDs.First();
            var unitFile = new BackupFileObject(unitID, unitID.IPAddress + ".txt");
            var groupFile = new MultiDisplayGroupBackupFileObject(fdx2SeriesObject.ProductModel.ToID(), new List<BackupFileObject> { unitFile });
            PatternBackupFileObject = new VideoWallPatternBackupFileObject(fdx2SeriesObject.PatternName, new List<MultiDisplayGroupBackupFileObject> { groupFile });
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
        /// The unit reports progress once per backup memory type, 0 to BackupMemoryTypeCount.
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
            progressBar1.Maximum = PatternBackupFileObject.BackupFileObjecCount * (FDX2SeriesObject.ProductModel.BackupMemoryTypeCount() + 1);

            try
            {
                PatternBackupFileObject.ChangeFolderPath(txtFolder.Text);
                new VideoWallPatternBackup(FDX2SeriesObject.Clients).SavePatternFolderFiles(PatternBackupFileObject, txtFolder.Text, Progress);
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

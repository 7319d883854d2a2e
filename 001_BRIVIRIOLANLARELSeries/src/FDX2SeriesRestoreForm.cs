using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Writes a backup (a pattern, group or unit backup file) back to the connected FDX2 unit,
    /// record by record; the last record is sent as the reboot.
    /// </summary>
    public partial class FDX2SeriesRestoreForm : Form
    {
        #region Properties

        private FDX2SeriesObject FDX2SeriesObject { get; set; }

        #endregion

        #region Constructors

        public FDX2SeriesRestoreForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        public static void ShowDialog(FDX2SeriesObject fdx2SeriesObject)
        {
            using (var form = new FDX2SeriesRestoreForm())
            {
                form.Subscribe(fdx2SeriesObject);
                form.ShowDialog();
            }
        }

        /// <summary>
        /// The records go to the connected unit, so Restore stays disabled while none is.
        /// </summary>
        public void Subscribe(FDX2SeriesObject fdx2SeriesObject)
        {
            FDX2SeriesObject = fdx2SeriesObject;
            btnRestore.Enabled = fdx2SeriesObject.IsConnected;
        }

        #endregion

        #region Private Methods

        private void btnFile_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txtFile.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Unit files are restored in file order; the first record the unit does not accept stops
        /// the restore.
        /// </summary>
        private void btnRestore_Click(object sender, EventArgs e)
        {
            if (!File.Exists(txtFile.Text))
            {
                MessageBox.Show(LANLAREL_Series_Multi.Properties.Resources.NotExistFile, LANLAREL_Series_Multi.Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (MessageBox.Show(LANLAREL_Series_Multi.Properties.Resources.RestoreBackupQuestion, LANLAREL_Series_Multi.Properties.Resources.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            btnRestore.Enabled = false;
            ChangeTextStatusStrip(LANLAREL_Series_Multi.Properties.Resources.PleaseWait);

            try
            {
                var files = new RestoreCommandReader().Read(txtFile.Text).ToList();
                var records = files.Select(ReadRecords).ToList();
                progressBar1.Value = 0;
                progressBar1.Maximum = records.Sum(s => s.Count);

                for (int i = 0; i < files.Count; i++)
                {
                    if (!Restore(files[i].ID.IPAddress, records[i]))
                    {
                        MessageBox.Show(LANLAREL_Series_Multi.Properties.Resources.CommunicationError, LANLAREL_Series_Multi.Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                MessageBox.Show(LANLAREL_Series_Multi.Properties.Resources.CompleatedBackup, LANLAREL_Series_Multi.Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (IOException)
            {
                MessageBox.Show(LANLAREL_Series_Multi.Properties.Resources.LoadFileError, LANLAREL_Series_Multi.Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                ChangeTextStatusStrip(string.Empty);
                btnRestore.Enabled = true;
            }
        }

        /// <summary>
        /// The last record goes through WriteRebootToUnit, which allows the unit 30 s to come back
        /// when it restarts with the restored settings.
        /// </summary>
        private bool Restore(string ipAddress, List<string> records)
        {
            for (int i = 0; i < records.Count; i++)
            {
                var result = i < records.Count - 1
                    ? FDX2SeriesObject.WriteBackupDataToUnit(ipAddress, records[i])
                    : FDX2SeriesObject.WriteRebootToUnit(ipAddress, records[i]);
                if (!result.IsSuccess)
                {
                    return false;
                }
                progressBar1.Increment(1);
                progressBar1.Refresh();
            }
            return true;
        }

        /// <summary>
        /// The first line of a unit backup file holds the unit ID and is not sent.
        /// </summary>
        private static List<string> ReadRecords(BackupFileObject file)
        {
            return File.ReadAllLines(file.FilePath, Encoding.GetEncoding(932)).Skip(1).ToList();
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

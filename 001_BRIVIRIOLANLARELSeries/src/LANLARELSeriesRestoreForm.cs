/*
 * Shows a modal dialog that writes a chosen backup file back to its units. Subscribe must store
 * the configurator object before Restore is clicked, because every write goes through it. The
 * click handler reads the file into unit entries and loads each entry's records up front. It then
 * sets the progress maximum to the total record count and restores the units one after another
 * through Restore, which sends each record and advances the bar.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Writes a backup (a pattern, group or unit backup file) back to its units, record by record;
    /// the last record is sent as the reboot. FDX2SeriesRestoreForm does the same for the FDX2 unit.
    /// </summary>
    public partial class LANLARELSeriesRestoreForm : Form
    {
        #region Properties

        private VideoWallConfiguratorObject VideoWallConfiguratorObject { get; set; }

        #endregion

        #region Constructors

        public LANLARELSeriesRestoreForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The using block disposes the form once the modal loop returns.
        /// </summary>
        public static void ShowDialog(LANLARELSeriesMultiObject lanlarelSeriesObject)
        {
            using (var form = new LANLARELSeriesRestoreForm())
            {
                form.Subscribe(lanlarelSeriesObject);
                form.ShowDialog();
            }
        }

        public void Subscribe(VideoWallConfiguratorObject videoWallConfiguratorObject)
        {
            VideoWallConfiguratorObject = videoWallConfiguratorObject;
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
        /// Units are restored in file order; the first unit that does not accept a record stops the
        /// restore.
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
                // Each entry names a unit by its ID and points to the file holding that unit's
                // records.
                var files = new RestoreCommandReader().Read(txtFile.Text).ToList();
                // Every file is read before any unit is written. An unreadable file therefore
                // raises IOException and reports a load error with no unit touched.
                var records = files.Select(ReadRecords).ToList();
                progressBar1.Value = 0;
                // For example, two units with 40 records each give a maximum of 80, and Restore
                // increments the bar by 1 for each accepted record.
                progressBar1.Maximum = records.Sum(s => s.Count);

                for (int i = 0; i < files.Count; i++)
                {
                    if (!Restore(files[i].ID.IPAddress, records[i]))
                    {
                        MessageBox.Show(LANLAREL_Series_Multi.Properties.Resources.CommunicationError, LANLAREL_Series_Multi.Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Returning inside try still runs finally; units restored before the
                        // failing one keep their new settings.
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
        /// The last record goes through WriteRebootToUnit, after which the unit restarts with the
        /// restored settings.
        /// </summary>
        private bool Restore(string ipAddress, List<string> records)
        {
            for (int i = 0; i < records.Count; i++)
            {
                // With three records, indexes 0 and 1 go through WriteBackupDataToUnit and index 2
                // through WriteRebootToUnit. An empty list sends nothing and returns true.
                var result = i < records.Count - 1
                    ? VideoWallConfiguratorObject.WriteBackupDataToUnit(ipAddress, records[i])
                    : VideoWallConfiguratorObject.WriteRebootToUnit(ipAddress, records[i]);
                if (!result.IsSuccess)
                {
                    return false;
                }
                // The bar moves only after the unit accepts the record, so on failure it stops at
                // the last accepted one.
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
            // Read with code page 932. A file with no lines yields an empty list, which Restore
            // treats as success without sending anything.
            return File.ReadAllLines(file.FilePath, Encoding.GetEncoding(932)).Skip(1).ToList();
        }

        private void ChangeTextStatusStrip(string message)
        {
            toolStripStatusLabel1.Text = message;
            // Repainted now because the restore runs on the UI thread and blocks normal painting
            // until it ends.
            Refresh();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}

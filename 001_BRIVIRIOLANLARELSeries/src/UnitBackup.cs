/*
 * Takes one unit's backup through the client matching its product ID and writes the returned lines
 * to the entry's file path.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace BRIVIRIO.LANLARELSeries
{
    public class UnitBackup
    {
        private BRIVIRIO.IO.ProductModelClientGroup Clients { get; set; }

        public UnitBackup(BRIVIRIO.IO.ProductModelClientGroup clients)
        {
            this.Clients = clients;
        }

        public void BackupToUnit(BackupFileObject fileObject, System.Action<int> countAction = null)
        {
            // Entries not marked as used are skipped without contacting the unit or touching the
            // file.
            if(!fileObject.IsUsed)
            {
                return;
            }
            var fileName = fileObject.FilePath;
            var model = fileObject.ID.ProductID();
            // Picks the client for the unit's product ID from the group.
            BackupClient client = new BackupClient(this.Clients[model]);
            var results = client.ExecutionBackup(fileObject.ID, countAction);
            this.SaveBackupFile(fileName, results);
        }

        private void SaveBackupFile(string fileName,IEnumerable<string> rows)
        {
            // The file is overwritten with one line per row in code page 932. It is opened only
            // after the backup finishes, so a failed backup leaves any existing file unchanged.
            using (StreamWriter sw = new StreamWriter(fileName, false, Encoding.GetEncoding(932)))
            {
                foreach (var row in rows)
                {
                    sw.WriteLine(row);
                }
            }

        }
    }
}

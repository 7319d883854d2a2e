/*
 * Backs up every unit of one display group. The group's folder is created under the target folder,
 * each entry's unit backup is taken and written, and the group's management file is saved last.
 */
using System.IO;

namespace BRIVIRIO.LANLARELSeries
{
    public class MultiDisplayGroupBackup
    {
        private UnitBackup UnitBackup { get; set; }

        public MultiDisplayGroupBackup(BRIVIRIO.IO.ProductModelClientGroup clients)
        {
            this.UnitBackup = new UnitBackup(clients);
        }

        public void SaveFolderFiles(string folderPath, MultiDisplayGroupBackupFileObject groupFileObject, System.Action<int> countAction = null)
        {
            this.SaveGroupBackupFiles(folderPath, groupFileObject,countAction);
            MultiDisplayGroupBackupManageFile.Save(folderPath, groupFileObject);
        }

        private void SaveGroupBackupFiles(string folderPath, MultiDisplayGroupBackupFileObject groupFileObject, System.Action<int> countAction = null)
        {
            // Files are written to each entry's own FilePath, so they land in this folder only
            // when that path points into it, as ChangeFolderPath arranges.
            string path = folderPath +　"\\" + groupFileObject.GroupName;
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            foreach (var fileObject in groupFileObject.Objects)
            {
                this.SaveUnitBackupFile(fileObject,countAction);
            }
        }

        private void SaveUnitBackupFile(BackupFileObject fileObject, System.Action<int> countAction = null)
        {
            this.UnitBackup.BackupToUnit(fileObject,countAction);
             
        }
    }
}

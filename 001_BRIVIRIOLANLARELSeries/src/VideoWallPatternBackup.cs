/*
 * Backs up a whole video wall pattern. It runs the group backup for each of the pattern's groups
 * into the same folder, sharing one progress callback, and then writes the pattern's management
 * file.
 */
namespace BRIVIRIO.LANLARELSeries
{
    public class VideoWallPatternBackup
    {
        private MultiDisplayGroupBackup GroupBackup { get; set; }

        public VideoWallPatternBackup(BRIVIRIO.IO.ProductModelClientGroup clients)
        {
            this.GroupBackup = new MultiDisplayGroupBackup(clients);
        }

        public void SavePatternFolderFiles(VideoWallPatternBackupFileObject patternBackupFileObject,string folderPath,System.Action<int> countAction = null)
        {
            this.SavePatternBackupFiles(folderPath, patternBackupFileObject, countAction);
            // The management file is written only after every group backup has finished, so an
            // exception in any group stops it from being written.
            PatternManageBackupFile.Save(folderPath, patternBackupFileObject);
        }

        private void SavePatternBackupFiles(string folderPath, VideoWallPatternBackupFileObject patternBackupFileObject,System.Action<int> countAction = null)
        {
            foreach(var groupFileObject in patternBackupFileObject.Objects)
            {
                this.GroupBackup.SaveFolderFiles(folderPath, groupFileObject,countAction);
            }
        }
    }
}

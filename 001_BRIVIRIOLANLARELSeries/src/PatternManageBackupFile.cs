/*
 * Writes a pattern's management file, named after the pattern plus .txt, directly in the given
 * folder rather than in a subfolder.
 */
using System.Windows;

namespace BRIVIRIO.LANLARELSeries
{
    public class PatternManageBackupFile
    {
        public static void Save(string folderPath,VideoWallPatternBackupFileObject patternBackupFile)
        {
            var path = folderPath + "\\" + patternBackupFile.PatternName + ".txt";
            VideoWallPatternBackupManageFileWriter writer = new VideoWallPatternBackupManageFileWriter();
            writer.Write(path, patternBackupFile);
        }
    }
}

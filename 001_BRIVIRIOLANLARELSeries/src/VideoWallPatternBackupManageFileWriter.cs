/*
 * Writes a pattern backup manage file in code page 932, overwriting any existing file. It writes a
 * "Pattern" header, then one path line for each group.
 */
using System.IO;
using System.Text;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// ビデオウォールのパターンのバックアップの管理ファイルの書き込みクラスです。
    /// </summary>
    public class VideoWallPatternBackupManageFileWriter
    {
        /// <summary>
        /// ファイルに書き込みます。
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="patternBackupFileObject">ビデオウォールのパターンのバックアップの管理オブジェクト</param>
        public void Write(string filePath, VideoWallPatternBackupFileObject patternBackupFileObject)
        {
            using (StreamWriter writer = new StreamWriter(filePath, false, Encoding.GetEncoding(932)))
            {
                writer.WriteLine(BackupFileType.Pattern);
                foreach (var backupFileObject in patternBackupFileObject.Objects)
                {
                    // Only paths are written, never group contents, and every group is listed
                    // whether it needs backup or not. For a file at C:\bk\p.txt and a group named
                    // G1 the line is C:\bk\G1\G1.txt, and that file must hold the group's manage
                    // file for the reader to succeed.
                    string path = Path.GetDirectoryName(filePath)+"\\" + backupFileObject.GroupName+ "\\" + backupFileObject.GroupName + ".txt";
                    writer.WriteLine(path);
                }
            }
        }
    }
}

/*
 * Reads a pattern backup manage file in code page 932 and flattens the group manage files it lists
 * into one BackupFileObjectGroup, keeping file order.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// ビデオウォールのパターンのバックアップの管理ファイルの読み込みクラスです。
    /// </summary>
    public class VideoWallPatternBackupManageFileReader
    {
        /// <summary>
        /// 管理オブジェクトを取得します。
        /// </summary>
        public BackupFileObjectGroup Read(string fileName)
        {
            List<BackupFileObject> backupFileObject = new List<BackupFileObject>();
            MultiDisplayGroupBackupManageFileReader reader = new MultiDisplayGroupBackupManageFileReader();
            using (StreamReader bkFileReader = new StreamReader(fileName, Encoding.GetEncoding(932)))
            {
                string firstLog = bkFileReader.ReadLine();
                // Unlike the group reader, this reader checks the header, and any first line other
                // than "Pattern" throws FileFormatException.
                if (BackupFileType.Pattern.ToString() != firstLog)
                {
                    throw new FileFormatException();
                }
                while (0 <= bkFileReader.Peek())
                {
                    // Each line, including a blank one, is used as a path to a group manage file
                    // and opened by the shared group reader. A read that throws ends the whole
                    // read, and no partial result is returned.
                    string groupTextFilPathIsed = bkFileReader.ReadLine();
                    backupFileObject.AddRange(reader.Read(groupTextFilPathIsed));
                }                
            }
            return new BackupFileObjectGroup(backupFileObject);
        }
    }
}

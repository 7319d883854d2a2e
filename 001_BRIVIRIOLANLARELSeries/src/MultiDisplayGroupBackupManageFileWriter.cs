/*
 * Writes a group backup manage file in code page 932, overwriting any existing file. It writes a
 * header line naming the Group backup type, then one line for each backup object in use.
 */
using System.IO;
using System.Text;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// グループのバックアップの管理ファイルの書き込みクラスです。
    /// </summary>
    public class MultiDisplayGroupBackupManageFileWriter
    {
        /// <summary>
        /// ファイルに書き込みます。
        /// </summary>
        /// <param name="folderPath">パス</param>
        /// <param name="fileName">ファイル名</param>
        /// <param name="groupBackupObject">グループのバックアップの管理オブジェクト</param>
        public void Write(string folderPath, string fileName, MultiDisplayGroupBackupFileObject groupBackupObject)
        {
            // The path is the folder and the file name joined with a single backslash.
            using (StreamWriter writer = new StreamWriter(folderPath + "\\" + fileName, false, Encoding.GetEncoding(932)))
            {
                // WriteLine of an enum value writes its name, "Group", and RestoreCommandReader
                // compares the first line against that name to choose the group reader.
                writer.WriteLine(BackupFileType.Group);
                foreach (var backupFileObject in groupBackupObject.Objects)
                {
                    // Unused objects are dropped here, so reading the file back yields only the
                    // entries that were in use.
                    if (!backupFileObject.IsUsed)
                    {
                        continue;
                    }
                    string log = backupFileObject.ToString();
                    writer.WriteLine(log);
                }
            }
        }
    }
}

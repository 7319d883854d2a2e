/*
 * Turns a backup file into a BackupFileObjectGroup of restore commands, choosing the reader from
 * the file's first line. A "Pattern" header goes to VideoWallPatternBackupManageFileReader and a
 * "Group" header goes to MultiDisplayGroupBackupManageFileReader. Any other first line marks a
 * single unit backup file, which yields a group with one entry. The file is opened twice: once to
 * detect its type and once to read it.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// リストアコマンドの読み込みクラスです。
    /// </summary>
    public class RestoreCommandReader
    {
        /// <summary>
        /// リストアコマンドを取得します。
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        public BackupFileObjectGroup Read(string filePath)
        {
            BackupFileObjectGroup restoreCommands = null;
            BackupFileType backupFileType = GetBackupFileType(filePath);
            // The switch covers every value GetBackupFileType returns, so the null start value is
            // replaced on each path.
            switch (backupFileType)
            {
                case BackupFileType.Pattern:
                    restoreCommands = ReadVideoWallPatternBackupManageFile(filePath);
                    break;
                case BackupFileType.Group:
                    restoreCommands = ReadMultiDisplayGroupBackupManageFile(filePath);
                    break;
                case BackupFileType.Unit:
                    restoreCommands = ReadBackupFile(filePath);
                    break;
            }
            return restoreCommands;
        }

        /// <summary>
        /// ビデオウォールのパターンのバックアップの管理ファイルを読み込みます。
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private BackupFileObjectGroup ReadVideoWallPatternBackupManageFile(string filePath)
        {
            VideoWallPatternBackupManageFileReader reader = new VideoWallPatternBackupManageFileReader();
            return reader.Read(filePath);
        }

        /// <summary>
        /// グループのバックアップの管理ファイルを読み込みます。
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private BackupFileObjectGroup ReadMultiDisplayGroupBackupManageFile(string filePath)
        {
            MultiDisplayGroupBackupManageFileReader reader = new MultiDisplayGroupBackupManageFileReader();
            return reader.Read(filePath);
        }

        /// <summary>
        /// バックアップファイルを読み込みます。
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private BackupFileObjectGroup ReadBackupFile(string filePath)
        {
            List<BackupFileObject> restoreCommands = new List<BackupFileObject>();
            using (StreamReader reader = new StreamReader(filePath, Encoding.GetEncoding(932)))
            {
                // Only the first line is read, and it must parse as a MultiDisplayUnitID. The rest
                // of the file is not examined here.
                MultiDisplayUnitID id = MultiDisplayUnitID.Parse(reader.ReadLine());
                // The group holds one entry, built from the parsed ID and this same file path.
                restoreCommands.Add(new BackupFileObject(id, filePath, true));
            }
            return new BackupFileObjectGroup(restoreCommands);
        }

        /// <summary>
        /// バックアップファイルの種類を取得します。
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private BackupFileType GetBackupFileType(string filePath)
        {
             using (StreamReader reader = new StreamReader(filePath, Encoding.GetEncoding(932)))
             {
                 string firstLog = reader.ReadLine();

                 // The comparison is exact and case-sensitive against the enum names that the two
                 // manage file writers produce with WriteLine. A header with extra spaces falls
                 // through to Unit.
                 if (BackupFileType.Pattern.ToString() == firstLog)
                 {
                     return BackupFileType.Pattern;
                 }
                 else if (BackupFileType.Group.ToString() == firstLog)
                 {
                     return BackupFileType.Group;
                 }
                 // Any first line that is neither of the two headers is treated as a unit backup.
                 // This includes the null first line of an empty file.
                 return BackupFileType.Unit;

             }
        }
    }
}

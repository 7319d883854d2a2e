/*
 * Reads a group backup manage file in code page 932. The header line is skipped without being
 * checked, and each following line becomes a BackupFileObject through BackupFileObject.Parse. The
 * entries are returned in file order as one BackupFileObjectGroup. Both
 * VideoWallPatternBackupManageFileReader and RestoreCommandReader use this reader.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// グループのバックアップの管理ファイルの読み込みクラスです。
    /// </summary>
    public class MultiDisplayGroupBackupManageFileReader
    {
        /// <summary>
        /// 管理オブジェクトを取得します。
        /// </summary>
        public BackupFileObjectGroup Read(string fileName)
        {
            List<BackupFileObject> backupFileObject = new List<BackupFileObject>();
            using (StreamReader reader = new StreamReader(fileName, Encoding.GetEncoding(932)))
            {
                reader.ReadLine(); //グループのテキストファイルの1行目はグループのテキストファイル、というヘッダ情報が入っているのでそれを読み飛ばします
                while (0 <= reader.Peek())
                {
                    BackupFileObject info = BackupFileObject.Parse(reader.ReadLine());
                    backupFileObject.Add(info);
                }                
            }
            return new BackupFileObjectGroup(backupFileObject);
        }
    }
}

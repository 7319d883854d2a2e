/*
 * Holds backup file entries and a read-only group of them. Each entry pairs a unit ID with a file
 * path and a used flag, and the group can be enumerated or written out as one comma-separated
 * line.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// マルチディスプレイのグループのバックアップファイルオブジェクト
    /// </summary>
    public class BackupFileObjectGroup : IEnumerable<BackupFileObject>
    {
        private ReadOnlyCollection<BackupFileObject> BackupFiles { get; set; }

        public BackupFileObjectGroup(IEnumerable<BackupFileObject> backupFiles)
        {
            // ToList copies the input, so later changes to the source sequence do not reach the
            // group.
            this.BackupFiles = new ReadOnlyCollection<BackupFileObject>(backupFiles.ToList());
        }

        public override string ToString()
        {
            string text = string.Empty;

            foreach(var file in this.BackupFiles)
            {
                // A comma goes before every entry except the first. Two entries give
                // "[BackupFile],<path>,<id>,[BackupFile],<path>,<id>", and an empty group gives an
                // empty string.
                text += !string.IsNullOrEmpty(text) ? "," : string.Empty;
                text += "[BackupFile]," + file.ToString();
            }
            return text;
        }

        public IEnumerator<BackupFileObject> GetEnumerator()
        {
            return this.BackupFiles.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.BackupFiles.GetEnumerator();
        }
    }


    public class BackupFileObject
    {
        public string FilePath { get; private set; }

        public MultiDisplayUnitID ID { get; private set; }

        /// <summary>
        /// False marks an entry that UnitBackup skips without contacting the unit.
        /// </summary>
        public bool IsUsed { get; private set; }

        public BackupFileObject(MultiDisplayUnitID id, string fileName, bool isUsed = true)
        {
            this.ID = id;
            this.FilePath = fileName;
            this.IsUsed = isUsed;
        }

        public override string ToString()
        {
            // Parse expects the path followed by exactly four ID fields, so the ID's text must
            // have that shape for a round trip.
            return this.FilePath + "," + this.ID.ToString();
        }

        /// <summary>
        /// テキストからBackupFileObjectを生成します
        /// </summary>
        public static BackupFileObject Parse(string text)
        {
            // Needs at least five fields: the file path, then four ID fields. A comma inside the
            // path would move the fields. IsUsed is always set to true.
            string[] texts = text.Split(',');
            string fileName = texts[0];
            MultiDisplayUnitID id = MultiDisplayUnitID.Parse(string.Join(",", new string[] { texts[1], texts[2], texts[3], texts[4] }));
            return new BackupFileObject(id, fileName,true);
        }
    }
}

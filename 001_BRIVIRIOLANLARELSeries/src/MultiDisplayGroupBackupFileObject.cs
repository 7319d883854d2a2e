/*
 * Holds a named display group's backup entries in an observable collection and re-raises the
 * collection's change events through its own CollectionChanged event. Create builds one entry per
 * unit, named after the unit's IP address. ChangeFolderPath later moves every entry under a folder
 * named after the group.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// マルチディスプレイのバックアップファイルオブジェクト
    /// </summary>
    public class MultiDisplayGroupBackupFileObject
    {
        public string GroupName { get;private set; }

        public ObservableCollection<BackupFileObject> Objects { get; private set; }

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public bool HasBackupTarget
        {
            get
            {
                if (this.Objects.Count < 1)
                {
                    return false;
                }

                // An empty list, or one holding only null or unused entries, has nothing to back
                // up.
                return Objects.Where(s => s != null).Any(s => s.IsUsed);
            }
        }

        public MultiDisplayGroupBackupFileObject(string groupName, List<BackupFileObject> ids)
        {
            this.GroupName = groupName;
            // The collection copies the given list, and the subscription forwards each change with
            // the collection as sender.
            this.Objects = new ObservableCollection<BackupFileObject>(ids);
            this.Objects.CollectionChanged += this.SetEventHandlerToItems;
        }

        public BackupFileObject this[int index]
        {
            get
            {
                return Objects[index];
            }
            set
            {
                Objects[index] = value;
            }
        }

        public void ChangeFolderPath(string folderPath)
        {
            for (int i = 0; i <= Objects.Count - 1; i++)
            {
                var backupObject = Objects[i];
                var filePath = folderPath + "\\" + GroupName + "\\" + System.IO.Path.GetFileName(backupObject.FilePath);
                var newBackupObject = new BackupFileObject(backupObject.ID,filePath,backupObject.IsUsed);
                Objects[i] = newBackupObject;
            }
        }

        public static MultiDisplayGroupBackupFileObject Create(MultiDisplayGroup group)
        {
            List<BackupFileObject> results = new List<BackupFileObject>();
            foreach (var id in group.UnitIDs)
            {
                // The name has no folder until ChangeFolderPath sets one.
                var fileName = id.IPAddress + ".txt";
                BackupFileObject file = new BackupFileObject(id,fileName, true);
                results.Add(file);
            }
            
            return new MultiDisplayGroupBackupFileObject(group.Name,results);
        }

        private void SetEventHandlerToItems(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (this.CollectionChanged != null)
            {
                this.CollectionChanged(sender, e);
            }
        }
    }
}

/*
 * Bundles the per-group backup objects that make up one video wall pattern under a pattern name.
 * Create builds one MultiDisplayGroupBackupFileObject per group. The constructor wraps these
 * objects read-only and subscribes to each one's CollectionChanged, and any such change is raised
 * again through BackupFileObjectChanged. BackupFileObjecCount sums every group's objects whether
 * used or not, so groups with 3 and 4 objects give 7. IsNeedBackup is false for an empty pattern.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// パターンのバックアップファイルの管理オブジェクトです。
    /// </summary>
    public class VideoWallPatternBackupFileObject
    {
        /// <summary>
        /// パターン名を取得します。
        /// </summary>
        public string PatternName { get; private set; }

        /// <summary>
        /// 管理オブジェクトを取得します。
        /// </summary>
        public ReadOnlyCollection<MultiDisplayGroupBackupFileObject> Objects { get; private set; }

        /// <summary>
        /// 管理オブジェクトの数を取得します。
        /// </summary>
        public int BackupFileObjecCount { get { return Objects.Sum(s => s.Objects.Count); } }

        /// <summary>
        /// バックアップする必要があるファイルの有無を取得します。
        /// </summary>
        public bool IsNeedBackup { get { return Objects.Any(s => s.HasBackupTarget); } }

        /// <summary>
        /// インスタンスを生成します。
        /// </summary>
        /// <param name="patternName"></param>
        /// <param name="objects"></param>
        public VideoWallPatternBackupFileObject(string patternName, List<MultiDisplayGroupBackupFileObject> objects)
        {
            this.PatternName = patternName;
            // The ReadOnlyCollection wraps the caller's list without copying it, so changes the
            // caller makes to that list still show through Objects.
            Objects = new ReadOnlyCollection<MultiDisplayGroupBackupFileObject>(objects);
            foreach (var info in Objects)
            {
                // Subscriptions are made only here, so a group added to the list later appears in
                // Objects but its changes are not forwarded.
                info.CollectionChanged += RaiseBackupFileObjectChanged;
            }
        }

        /// <summary>
        /// フォルダパスを変更します。
        /// </summary>
        /// <param name="folderPath"></param>
        public void ChangeFolderPath(string folderPath)
        {
            foreach (var backupFileObject in Objects)
            {
                // Each group applies the new folder path itself; this object keeps no path of its
                // own.
                backupFileObject.ChangeFolderPath(folderPath);
            }
        }
        
        /// <summary>
        /// インスタンスを生成します。
        /// </summary>
        /// <param name="patternName"></param>
        /// <param name="groups"></param>
        /// <returns></returns>
        public static VideoWallPatternBackupFileObject Create(string patternName, MultiDisplayGroupCollection groups)
        {
            List<MultiDisplayGroupBackupFileObject> objects = new List<MultiDisplayGroupBackupFileObject>();
            // Groups are taken in the collection's enumeration order. That order becomes the order
            // of Objects and of the lines that VideoWallPatternBackupManageFileWriter writes.
            foreach (MultiDisplayGroup group in groups)
            {
                objects.Add(MultiDisplayGroupBackupFileObject.Create(group));
            }
            return new VideoWallPatternBackupFileObject(patternName, objects);
        }

        /// <summary>
        /// バックアップのチェックが変更されたことを通知します。
        /// </summary>
        public event EventHandler BackupFileObjectChanged;

        /// <summary>
        /// バックアップのチェックが変更されたことを通知します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RaiseBackupFileObjectChanged(object sender, EventArgs e)
        {
            // With no subscribers the event is simply dropped. The sender passed on is the group
            // that changed, not this object.
            if (BackupFileObjectChanged != null)
            {
                BackupFileObjectChanged(sender, e);
            }
        }
    }
}

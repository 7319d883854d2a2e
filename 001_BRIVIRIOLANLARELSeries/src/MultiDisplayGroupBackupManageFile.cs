/*
 * Saves a group's management file, named after the group with a .txt extension, inside the folder
 * named after the group under the given folder.
 */
namespace BRIVIRIO.LANLARELSeries
{
    public class MultiDisplayGroupBackupManageFile
    {
        public static void Save(string folderPath,MultiDisplayGroupBackupFileObject groupBackupObject)
        {
            var path = folderPath + "\\" + groupBackupObject.GroupName;
            var file = groupBackupObject.GroupName + ".txt";
            MultiDisplayGroupBackupManageFileWriter writer = new MultiDisplayGroupBackupManageFileWriter();
            writer.Write(path,file, groupBackupObject);
        }
    }
}

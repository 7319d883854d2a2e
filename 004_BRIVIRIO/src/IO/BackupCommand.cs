/*
 * Builds the backup get request "@GDG,GBM,type,index". For example, type 1 and index 4 give
 * "@GDG,GBM,1,4".
 */
namespace BRIVIRIO.IO
{
    public static class BackupCommand
    {
        public static string CreateGetCommand(ProductModel model, int type, int index)
        {
            return "@GDG,GBM," + type.ToString() + "," + index.ToString();
        }
    }
}

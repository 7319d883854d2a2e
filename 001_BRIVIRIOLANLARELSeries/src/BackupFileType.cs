/*
 * Three backup file kinds: Pattern, Group and Unit, in order.
 */
namespace BRIVIRIO.LANLARELSeries
{
    public enum BackupFileType
    {
        Pattern,
        Group,
        Unit,
    }
}

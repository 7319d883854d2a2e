namespace BRIVIRIO.Xlsx
{
    /// <summary>
    /// シート。
    /// </summary>
    public interface ISheet
    {
    }
}

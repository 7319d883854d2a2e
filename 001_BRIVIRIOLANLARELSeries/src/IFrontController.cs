/*
 * Contract to set horizontal and vertical position and size, and to read status, each returning
 * bool.
 */
namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// フロントコントローラーコンポーネントです。
    /// </summary>
    public interface IFrontController
    {
        bool SetPositionAndSize(int hPosition, int vPosition, int hSize, int vSize);
        bool GetStatus();
    }
}

/*
 * Declares writes for a window's output position and size by window number, and for window
 * priorities taken from an ordered array.
 */
namespace BRIVIRIO.MultiView 
{
    /// <summary>
    /// IMultiViewSettingUpdaterを、WindowPictureBoxGroupで利用するのに限定したインターフェイス。
    /// Priority周りの更新を行う。
    /// </summary>
    public interface IWindowSettingUpdater
    {
        void UpdateOutputPosition(int windowNumber, int x, int y);
        void UpdateOutputSize(int windowNumber, int width, int height);
        void UpdateWindowPriority(int[] sort);
    }
}

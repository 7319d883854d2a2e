/*
 * Contract for a panel whose one method changes its buttons' enabled state.
 */
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// システムリストパネルです。
    /// </summary>
    public interface IFDX2MenuSettingsListPanel
    {
        void ChangeEnableToButtons();
    }
}

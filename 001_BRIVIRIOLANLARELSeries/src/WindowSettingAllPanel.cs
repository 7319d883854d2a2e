/*
 * Holds four window setting panels; its members and wiring are in the designer part.
 */
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    public partial class WindowSettingAllPanel : UserControl
    {
        public WindowSettingAllPanel()
        {
            InitializeComponent();
        }
    }
}

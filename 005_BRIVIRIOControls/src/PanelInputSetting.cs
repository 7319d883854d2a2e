/*
 * User control laying out input settings: an equalizer mode, HDCP allow/deny, and a 3–15 second
 * no-signal monitoring time.
 */
using System;
using System.Windows.Forms;

namespace BRIVIRIO.Controls
{
    public partial class PanelInputSetting : UserControl
    {

        public PanelInputSetting()
        {
            InitializeComponent();
        }

        private void PanelOutputTiming_Load(object sender, EventArgs e)
        {

        }
    }
}

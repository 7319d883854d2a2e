/*
 * Cancel only closes the dialog. Each edit was already sent to the units when its control changed.
 */
using System;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    public partial class FDX2SeriesVideoWallCommonSettingsForm : Form
    {
        private void brnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void FDX2SeriesVideoWallCommonSettingsForm_Load(object sender, EventArgs e)
        {

        }
    }
}

using System;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Dialog that switches the application between Edit (settings stay local) and Synchronize
    /// (settings are sent to the units). The callers compare ApplicationMode.CurrentMode before and
    /// after, so the mode is set only when OK is pressed with the other mode chosen.
    /// </summary>
    public partial class ApplicationModeForm : Form
    {
        #region Constructor
        public ApplicationModeForm()
        {
            InitializeComponent();
        }
        #endregion

        #region event
        private void ApplicationModeForm_Load(object sender, EventArgs e)
        {
            this.optEdit.Checked = ApplicationMode.CurrentMode == ApplicationModeType.Edit;
            this.optSynchronize.Checked = ApplicationMode.CurrentMode == ApplicationModeType.Synchronize;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            var mode = this.optSynchronize.Checked ? ApplicationModeType.Synchronize : ApplicationModeType.Edit;
            if (mode != ApplicationMode.CurrentMode)
            {
                ApplicationMode.SetCurrentMode(mode);
            }
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}

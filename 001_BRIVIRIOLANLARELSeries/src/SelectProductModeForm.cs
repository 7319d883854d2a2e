using System;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Start-up dialog that chooses the product family; the choice is written to
    /// Program.ProductMode, which selects the object, config file and main form used afterwards.
    /// </summary>
    public partial class SelectProductModeForm : Form
    {
        #region Constructor
        public SelectProductModeForm()
        {
            InitializeComponent();
        }
        #endregion

        #region event
        private void btnLANLARELSeries_Click(object sender, EventArgs e)
        {
            SelectProductMode(ProductMode.LANLARELSeries);
        }

        private void btnFDX2Series_Click(object sender, EventArgs e)
        {
            SelectProductMode(ProductMode.FDX2Series);
        }
        #endregion

        #region Method
        private void SelectProductMode(ProductMode mode)
        {
            Program.ProductMode = mode;
            this.DialogResult = DialogResult.OK;
            Close();
        }
        #endregion
    }
}

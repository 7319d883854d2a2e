using BRIVIRIO.IO;
using System;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Dialog that adds units by one IP address or by a range of addresses, with their model and
    /// port. Offline the typed addresses are added as they are; online only the units of the chosen
    /// model that answer are added. Addresses already held are skipped.
    /// </summary>
    public partial class AddIPAddressForm : Form
    {
        #region Properties
        private AddIPAddressController Controller { get; set; }

        private LANLARELSeriesMultiObject LANLARELSeriesObject { get; set; }
        #endregion

        #region Constructor
        public AddIPAddressForm()
        {
            InitializeComponent();
            cmbModel.Items.Add(ProductModel.LANLAREL_01UHD.ToID());
            cmbModel.Items.Add(ProductModel.LANLAREL_01HD.ToID());
            cmbModel.SelectedIndex = 0;
        }
        #endregion

        #region Public Methods
        public static void ShowDialog(LANLARELSeriesMultiObject lanlarelSeriesObject)
        {
            using (var form = new AddIPAddressForm())
            {
                form.Subscribe(lanlarelSeriesObject);
                form.ShowDialog();
            }
        }

        public void Subscribe(LANLARELSeriesMultiObject lanlarelSeriesObject)
        {
            LANLARELSeriesObject = lanlarelSeriesObject;
            Controller = new AddIPAddressController();
            Controller.Subscribe(lanlarelSeriesObject);
        }
        #endregion

        #region event
        private void rdoRange_CheckedChanged(object sender, EventArgs e)
        {
            txtLastIPAddress.Enabled = rdoRange.Checked;
        }

        private async void btnAdd_Click(object sender, EventArgs e)
        {
            string start = txtIPAddress.Text.Trim();
            string last = txtLastIPAddress.Text.Trim();
            // A range must stay inside one segment, so at most 256 addresses are added or searched.
            if (!IPAddressConverter.IsIPv4(start) || (rdoRange.Checked && (!IPAddressConverter.IsIPv4(last) || !IPAddressConverter.IsSameSegment(start, last))))
            {
                MessageBox.Show(
                    string.Format(LANLAREL_Series_Multi.Properties.Resources.IllegalValue, lblIPAddress.Text),
                    LANLAREL_Series_Multi.Properties.Resources.ApplicationName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            ProductModel model = ProductModelExtension.Parse((string)cmbModel.SelectedItem);
            int port = (int)numPort.Value;
            int before = LANLARELSeriesObject.ProductInformationGroup.Count;

            btnAdd.Enabled = false;
            lblResult.Text = LANLAREL_Series_Multi.Properties.Resources.PleaseWait;
            Cursor = Cursors.WaitCursor;
            try
            {
                if (rdoRange.Checked)
                {
                    await Controller.AddRangeIPAddress(model, start, last, port);
                }
                else
                {
                    Controller.AddIPAddress(model, start, port);
                }
                // Online, a unit that does not answer or is of another model is not added.
                lblResult.Text = (LANLARELSeriesObject.ProductInformationGroup.Count - before) + " unit(s) added.";
            }
            finally
            {
                Cursor = Cursors.Default;
                btnAdd.Enabled = true;
            }
        }
        #endregion
    }
}

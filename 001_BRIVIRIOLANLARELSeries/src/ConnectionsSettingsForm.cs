using System;
using System.IO.Ports;
using System.Windows.Forms;
using BRIVIRIO.IO;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Chooses how the FDX2 unit is reached, LAN (host and port) or RS-232C (COM port and its
    /// parameters), and connects to it. OK closes the dialog only once the unit has answered.
    /// </summary>
    public partial class ConnectionsSettingsForm : Form
    {
        #region Properties
        private FDX2SeriesObject FDX2SeriesObject { get; set; }
        #endregion

        #region Constructor
        public ConnectionsSettingsForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Returns OK when the unit answered and the object holds it, Cancel otherwise.
        /// </summary>
        public static DialogResult ShowDialogResult(FDX2SeriesObject fdx2SeriesObject)
        {
            using (var form = new ConnectionsSettingsForm())
            {
                form.Subscribe(fdx2SeriesObject);
                return form.ShowDialog();
            }
        }

        /// <summary>
        /// Shows the client's current settings; a client never connected starts on LAN.
        /// </summary>
        public void Subscribe(FDX2SeriesObject fdx2SeriesObject)
        {
            FDX2SeriesObject = fdx2SeriesObject;
            var client = fdx2SeriesObject.Client;

            optRS232C.Checked = fdx2SeriesObject.IsConnected && client.CurrentConnection == ConnectionType.RS232C;
            optLAN.Checked = !optRS232C.Checked;

            txtHostName.Text = client.LANConnectionSettings.HostName;
            numPortNumber.Value = client.LANConnectionSettings.PortNumber;

            var rs = client.RSConnectionSettings;
            numComPort.Value = Math.Max(numComPort.Minimum, rs.ComPort);
            cmbBaudRate.SelectedItem = rs.Settings.BaudRate;
            cmbDataBits.SelectedItem = rs.Settings.DataBits;
            cmbParity.SelectedItem = rs.Settings.Parity;
            cmbStopBits.SelectedItem = rs.Settings.StopBits;
            ChangeEnabledToControls();
        }
        #endregion

        #region Private Methods
        private void ChangeEnabledToControls()
        {
            grpLAN.Enabled = optLAN.Checked;
            grpRS232C.Enabled = optRS232C.Checked;
        }

        private LANConnectionSettings GetLANConnectionSettings()
        {
            return new LANConnectionSettings(txtHostName.Text.Trim(), (int)numPortNumber.Value);
        }

        private RSConnectionSettings GetRSConnectionSettings()
        {
            return new RSConnectionSettings((int)numComPort.Value, (int)cmbBaudRate.SelectedItem, (int)cmbDataBits.SelectedItem, (Parity)cmbParity.SelectedItem, (StopBits)cmbStopBits.SelectedItem);
        }

        /// <summary>
        /// The client is set to the chosen transport before the unit is asked for its version. When
        /// the unit does not answer, the client goes back to its previous settings, so an existing
        /// connection stays usable.
        /// </summary>
        private bool Connect()
        {
            var client = FDX2SeriesObject.Client;
            var beforeConnection = client.CurrentConnection;
            var beforeLAN = client.LANConnectionSettings;
            var beforeRS = client.RSConnectionSettings;

            client.CurrentConnection = optLAN.Checked ? ConnectionType.LAN : ConnectionType.RS232C;
            if (FDX2SeriesObject.ChangeConnection(GetLANConnectionSettings(), GetRSConnectionSettings()))
            {
                return true;
            }

            client.CurrentConnection = beforeConnection;
            client.ChangeLANSetting(beforeLAN);
            client.ChangeRSSetting(beforeRS);
            return false;
        }
        #endregion

        #region event
        private void optConnection_CheckedChanged(object sender, EventArgs e)
        {
            ChangeEnabledToControls();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (optLAN.Checked && string.IsNullOrEmpty(txtHostName.Text.Trim()))
            {
                MessageBox.Show(string.Format(LANLAREL_Series_Multi.Properties.Resources.IllegalValue, lblHostName.Text), LANLAREL_Series_Multi.Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Cursor = Cursors.WaitCursor;
            bool connected;
            try
            {
                connected = Connect();
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            if (!connected)
            {
                MessageBox.Show(LANLAREL_Series_Multi.Properties.Resources.CommunicationError, LANLAREL_Series_Multi.Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion
    }
}

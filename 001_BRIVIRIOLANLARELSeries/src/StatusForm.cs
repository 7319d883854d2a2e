using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Status monitor of every unit linked on a video wall: input signal, output status, board
    /// temperature, fan and voltage. Online the units are read first; the values shown are those
    /// held for each unit.
    /// </summary>
    public partial class StatusForm : Form
    {
        #region Properties
        private LANLARELSeriesMultiObject LANLARELSeriesObject { get; set; }

        private LANLARELSeriesStatusController Controller { get; set; }
        #endregion

        #region Constructor
        public StatusForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Opens one StatusForm at a time, owned by parent; an open one is only restored. Reading
        /// the units throws IOException when a unit does not answer, and the form is then not shown.
        /// </summary>
        public static void ShowChildForm(Form parent, LANLARELSeriesMultiObject lanlarelSeriesObject)
        {
            Form form = Application.OpenForms[typeof(StatusForm).Name];
            if (form is StatusForm)
            {
                form.WindowState = FormWindowState.Normal;
                form.Activate();
                return;
            }

            var statusForm = new StatusForm();
            statusForm.Subscribe(lanlarelSeriesObject);
            statusForm.UpdateStatus();
            parent.AddOwnedForm(statusForm);
            statusForm.Show();
        }

        public void Subscribe(LANLARELSeriesMultiObject lanlarelSeriesObject)
        {
            LANLARELSeriesObject = lanlarelSeriesObject;
            Controller = new LANLARELSeriesStatusController(lanlarelSeriesObject);
        }

        /// <summary>
        /// Reads the status of the linked units (online only) and lists what is held for them.
        /// </summary>
        public void UpdateStatus()
        {
            var positions = LANLARELSeriesObject.MultiDisplayGroups
                .SelectMany(g => g.Monitors.MultiDisplayMonitorPositions.Select(p => new { Group = g.Name, Tag = p.ID, p.Position }))
                .ToList();

            Cursor = Cursors.WaitCursor;
            try
            {
                Controller.GetAll(positions.Select(p => p.Tag));
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            lvwStatus.BeginUpdate();
            lvwStatus.Items.Clear();
            foreach (var p in positions)
            {
                var item = new ListViewItem(p.Group);
                item.SubItems.Add("H" + p.Position.Horizontal + "V" + p.Position.Vertical);
                item.SubItems.Add(p.Tag.IPAddress);
                item.SubItems.Add(ToText(GetValue(p.Tag, OthersMenu.InputStatus)));
                item.SubItems.Add(ToText(GetValue(p.Tag, OthersMenu.OutputStatus)));
                item.SubItems.Add(ToText(GetValue(p.Tag, OthersMenu.BoadStatus)));
                item.SubItems.Add(ToText(GetValue(p.Tag, OthersMenu.FanStatus)));
                item.SubItems.Add(ToText(GetValue(p.Tag, OthersMenu.VoltageStatus)));
                lvwStatus.Items.Add(item);
            }
            lvwStatus.EndUpdate();
        }
        #endregion

        #region Private Methods
        private object GetValue(MultiDisplayUnitID id, OthersMenu menu)
        {
            return LANLARELSeriesObject.ProductModelUnits[id.ID].GetValue(BRIVIRIOAsidePath.CreatePath(id.ID, menu, 1));
        }

        /// <summary>
        /// Status values are shown as "value (condition)"; input signals as their reported fields.
        /// </summary>
        private static string ToText(object value)
        {
            switch (value)
            {
                case InputSignal s:
                    return string.Join(" / ", new[] { s.VideoType, s.VideoFormat, s.ColorSpace, s.AudioFormat, s.HasHDCPInput }.Where(t => t != null));
                case MonitorStatus s:
                    return s.HDCPStatus + " / " + s.HDCPAuthentication;
                case Temperature s:
                    return s.Value + " (" + s.Status + ")";
                case FanStatus s:
                    return s.RotationSpeed + " (" + s.Status + ")";
                case VoltageStatus s:
                    return s.Voltage + " (" + s.Status + ")";
                default:
                    return "";
            }
        }
        #endregion

        #region event
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                UpdateStatus();
            }
            catch (IOException)
            {
                MessageBox.Show(LANLAREL_Series_Multi.Properties.Resources.CommunicationError
                 , LANLAREL_Series_Multi.Properties.Resources.ApplicationName
                 , MessageBoxButtons.OK
                 , MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}

using System;
using System.Linq;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Status monitor of the connected FDX2 unit: input signals, output (sink) status, board
    /// temperatures, fans and power supplies. Online the unit is read first; the values shown are
    /// those held for it.
    /// </summary>
    public partial class FDX2SeriesStatusForm : Form
    {
        #region Properties
        private FDX2SeriesObject FDX2SeriesObject { get; set; }

        private FDX2SeriesStatusController Controller { get; set; }

        private ProductModelSettingQueryCreator QueryCreator { get; set; }
        #endregion

        #region Constructor
        public FDX2SeriesStatusForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Opens one status form at a time, owned by parent; an open one is only restored. When the
        /// unit does not answer, a message is shown and the form is not opened.
        /// </summary>
        public static void ShowChildForm(Form parent, FDX2SeriesObject fdx2SeriesObject)
        {
            Form form = Application.OpenForms[typeof(FDX2SeriesStatusForm).Name];
            if (form is FDX2SeriesStatusForm)
            {
                form.WindowState = FormWindowState.Normal;
                form.Activate();
                return;
            }

            var statusForm = new FDX2SeriesStatusForm();
            statusForm.Subscribe(fdx2SeriesObject);
            if (!statusForm.UpdateStatus())
            {
                statusForm.Dispose();
                ShowCommunicationError();
                return;
            }
            parent.AddOwnedForm(statusForm);
            statusForm.Show();
        }

        public void Subscribe(FDX2SeriesObject fdx2SeriesObject)
        {
            FDX2SeriesObject = fdx2SeriesObject;
            Controller = new FDX2SeriesStatusController(fdx2SeriesObject);
            QueryCreator = new ProductModelSettingQueryCreator(fdx2SeriesObject);
        }

        /// <summary>
        /// Reads the status (online only) and lists what is held for the unit. The number of power
        /// supplies is asked of the unit, so supplies are listed only online. Returns false when a
        /// read fails; the list is then left as it was.
        /// </summary>
        public bool UpdateStatus()
        {
            var model = FDX2SeriesObject.ProductModel;
            int supplies = 0;

            Cursor = Cursors.WaitCursor;
            try
            {
                if (!Controller.GetAll(FDX2SeriesObject.UnitIDs))
                {
                    return false;
                }
                if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
                {
                    supplies = new PowerCounter(FDX2SeriesObject).Count();
                    if (supplies < 0)
                    {
                        return false;
                    }
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            lvwStatus.BeginUpdate();
            lvwStatus.Items.Clear();
            AddItems("Input", "VIEW_STATUS,INPUT_STATUS", model.Input());
            AddItems("Output", "VIEW_STATUS,SINK_DEVICE_STATUS", model.Output());
            AddItems("Input board", "VIEW_STATUS,INPUT_BOARD_STATUS", BoadMath.GetBoardNumber(model.Input()));
            AddItems("Output board", "VIEW_STATUS,OUTPUT_BOARD_STATUS", BoadMath.GetBoardNumber(model.Output()));
            // The audio board is read only by firmware that has one.
            AddItems("Audio board", "VIEW_STATUS,AUDIO_BOARD_STATUS", FDX2SeriesObject.IsAudioBoardUsed() ? 1 : 0);
            AddItems("Fan", "VIEW_STATUS,FAN_STATUS", model.Fan());
            AddItems("Power supply", "VIEW_STATUS,POWER_STATUS", supplies);
            lvwStatus.EndUpdate();

            return true;
        }
        #endregion

        #region Private Methods
        private void AddItems(string name, string key, int count)
        {
            var query = QueryCreator.GetQuery(key);
            foreach (var number in Enumerable.Range(1, count))
            {
                var item = new ListViewItem(name + " " + number);
                item.SubItems.Add(ToText(query.GetValue(FDX2SeriesObject.ProductID, number)));
                lvwStatus.Items.Add(item);
            }
        }

        /// <summary>
        /// Temperatures and fans are shown as "value (condition)", input signals as their reported
        /// fields, power supplies as their state.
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
                default:
                    return Convert.ToString(value);
            }
        }

        private static void ShowCommunicationError()
        {
            MessageBox.Show(LANLAREL_Series_Multi.Properties.Resources.CommunicationError
             , LANLAREL_Series_Multi.Properties.Resources.ApplicationName
             , MessageBoxButtons.OK
             , MessageBoxIcon.Error);
        }
        #endregion

        #region event
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            if (!UpdateStatus())
            {
                ShowCommunicationError();
            }
        }
        #endregion
    }
}

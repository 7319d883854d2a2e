using System;
using System.Windows.Forms;
using LANLAREL_Series_Multi.Properties;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Recalls one of the unit's window pattern memories on a multi-window output, then reads the
    /// output's windows back from the unit.
    /// </summary>
    public partial class LoadWindowPattenPanel : UserControl
    {
        public int OutputNumber { get; set; }

        /// <summary>
        /// Raised after the pattern has been recalled and the windows read back.
        /// </summary>
        public event EventHandler WindowPatternLoaded;

        private FDX2SeriesObject FDX2SeriesObject { get; set; }
        private ProductModelExecuterCreator ExecuterCreator { get; set; }

        public LoadWindowPattenPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The pattern numbers run to the model's preset memory count. Loading talks to the unit,
        /// so it is possible only in Synchronize mode.
        /// </summary>
        public void Subscribe(FDX2SeriesObject fdx2SeriesObject)
        {
            FDX2SeriesObject = fdx2SeriesObject;
            ExecuterCreator = new ProductModelExecuterCreator(fdx2SeriesObject);
            numPattern.Maximum = fdx2SeriesObject.Version.Model.PresetMemory();
            btnLoad.Enabled = ApplicationMode.CurrentMode == ApplicationModeType.Synchronize;
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            var result = ExecuterCreator.GetExecuter("MULTI_WINDOW,LOAD_PATTERN").Excecute(FDX2SeriesObject.ProductID, OutputNumber, (int)numPattern.Value);
            if (!result.IsSuccess || !new FDX2SeriesLoadWindowPatternClient(FDX2SeriesObject, FDX2SeriesObject.ProductID).GetStatusFromUnit(OutputNumber))
            {
                MessageBox.Show(Resources.CommunicationError, Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            WindowPatternLoaded?.Invoke(this, EventArgs.Empty);
            MessageBox.Show(Resources.CompleteReadMemory, Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}

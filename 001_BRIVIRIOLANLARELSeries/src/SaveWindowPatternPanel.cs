using System;
using System.Windows.Forms;
using LANLAREL_Series_Multi.Properties;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Saves the window layout of a multi-window output in one of the unit's window pattern
    /// memories.
    /// </summary>
    public partial class SaveWindowPatternPanel : UserControl
    {
        public int OutputNumber { get; set; }

        private FDX2SeriesObject FDX2SeriesObject { get; set; }
        private ProductModelExecuterCreator ExecuterCreator { get; set; }

        public SaveWindowPatternPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The pattern numbers run to the model's preset memory count. Saving talks to the unit,
        /// so it is possible only in Synchronize mode.
        /// </summary>
        public void Subscribe(FDX2SeriesObject fdx2SeriesObject)
        {
            FDX2SeriesObject = fdx2SeriesObject;
            ExecuterCreator = new ProductModelExecuterCreator(fdx2SeriesObject);
            numPattern.Maximum = fdx2SeriesObject.Version.Model.PresetMemory();
            btnSave.Enabled = ApplicationMode.CurrentMode == ApplicationModeType.Synchronize;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Resources.ConfirmWantToSave, Resources.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            var result = ExecuterCreator.GetExecuter("MULTI_WINDOW,SAVE_PATTERN").Excecute(FDX2SeriesObject.ProductID, OutputNumber, (int)numPattern.Value);
            if (!result.IsSuccess)
            {
                MessageBox.Show(Resources.CommunicationError, Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            MessageBox.Show(Resources.Saved, Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}

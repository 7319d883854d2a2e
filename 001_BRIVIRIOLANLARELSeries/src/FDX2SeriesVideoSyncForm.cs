using System;
using System.Linq;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Video sync of the connected FDX2 unit: the sync mode of each output board with a scan
    /// converter, and sync processing of each of its outputs. Auto derives both from the video wall
    /// layout. Each change is sent when it is made.
    /// </summary>
    public partial class FDX2SeriesVideoSyncForm : Form
    {
        #region Properties
        private FDX2SeriesObject FDX2SeriesObject { get; set; }

        private ProductModelSettingQueryCreator QueryCreator { get; set; }

        private ProductModelSettingUpdaterCreator UpdaterCreator { get; set; }

        private AutoVideoSyncUpdater AutoVideoSyncUpdater { get; set; }

        private FDX2SeriesVideoWallGroupValidater VideoWallGroupValidater { get; set; }

        /// <summary>
        /// The unit's values in the order of the combo items; -2 is what the unit reports when it
        /// does not know the value.
        /// </summary>
        private static readonly int[] ModeValues = { -2, 0, 1, 2, 3, 4, 5 };

        private static readonly int[] ProcessingValues = { -2, 0, 1 };
        #endregion

        #region Constructor
        public FDX2SeriesVideoSyncForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Public Methods
        public static void ShowDialog(FDX2SeriesObject fdx2SeriesObject)
        {
            using (var form = new FDX2SeriesVideoSyncForm())
            {
                form.Subscribe(fdx2SeriesObject);
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Online the values are read from the unit first; when that fails a message is shown and
        /// the values held are listed.
        /// </summary>
        public void Subscribe(FDX2SeriesObject fdx2SeriesObject)
        {
            FDX2SeriesObject = fdx2SeriesObject;
            QueryCreator = new ProductModelSettingQueryCreator(fdx2SeriesObject);
            UpdaterCreator = new ProductModelSettingUpdaterCreator(fdx2SeriesObject);
            AutoVideoSyncUpdater = new AutoVideoSyncUpdater(fdx2SeriesObject);
            VideoWallGroupValidater = new FDX2SeriesVideoWallGroupValidater(fdx2SeriesObject);

            var model = fdx2SeriesObject.ProductModel;
            colVideoSyncMode.Items.AddRange(ModeValues.Select(s => VideoSyncMode.ConvertToString(model, s)).ToArray());
            colVideoSyncProcessing.Items.AddRange(ProcessingValues.Select(s => VideoSyncProcessing.ConvertToString(model, s)).ToArray());

            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize && !GetStatus())
            {
                ShowCommunicationError();
            }
            LoadToControls();
        }
        #endregion

        #region Private Methods
        private bool GetStatus()
        {
            return QueryCreator.GetQuery("OUTPUT_IMAGE,VIDEO_SYNC_MODE").UpdateValueAllFromUnit(FDX2SeriesObject.ProductID)
                && QueryCreator.GetQuery("OUTPUT_IMAGE,VIDEO_SYNC_PROCESSING").UpdateValueAllFromUnit(FDX2SeriesObject.ProductID);
        }

        /// <summary>
        /// Lists the boards that hold a scan converter and their outputs. The mode is kept per
        /// output, four to a board, so a board shows the value of its first output.
        /// </summary>
        private void LoadToControls()
        {
            RemoveEventHandler();

            var productID = FDX2SeriesObject.ProductID;
            var validater = new BoardValidater(FDX2SeriesObject.UnitIDs.ToList(), QueryCreator);
            var modeQuery = QueryCreator.GetQuery("OUTPUT_IMAGE,VIDEO_SYNC_MODE");
            var processingQuery = QueryCreator.GetQuery("OUTPUT_IMAGE,VIDEO_SYNC_PROCESSING");

            grdBoards.Rows.Clear();
            grdOutputs.Rows.Clear();
            for (int board = 1; board <= FDX2SeriesObject.ProductModel.Output() / 4; board++)
            {
                int firstChannel = (board - 1) * 4 + 1;
                if (!validater.HasScanConverterSlotBoard(firstChannel))
                {
                    continue;
                }
                int row = grdBoards.Rows.Add(board.ToString(), colVideoSyncMode.Items[Array.IndexOf(ModeValues, (int)modeQuery.GetValue(productID, firstChannel))]);
                grdBoards.Rows[row].Tag = board;

                foreach (var channel in Enumerable.Range(firstChannel, 4).Where(validater.HasOutputChannel))
                {
                    row = grdOutputs.Rows.Add(channel.ToString(), colVideoSyncProcessing.Items[Array.IndexOf(ProcessingValues, (int)processingQuery.GetValue(productID, channel))]);
                    grdOutputs.Rows[row].Tag = channel;
                }
            }

            SetEventHandler();
        }

        private void SetEventHandler()
        {
            RemoveEventHandler();
            grdBoards.CellValueChanged += grdBoards_CellValueChanged;
            grdOutputs.CellValueChanged += grdOutputs_CellValueChanged;
        }

        private void RemoveEventHandler()
        {
            grdBoards.CellValueChanged -= grdBoards_CellValueChanged;
            grdOutputs.CellValueChanged -= grdOutputs_CellValueChanged;
        }

        /// <summary>
        /// "--" (-2) is what the unit reports for an unknown value; it is never sent.
        /// </summary>
        private void UpdateValue(string key, DataGridView grid, int rowIndex, int[] values)
        {
            var row = grid.Rows[rowIndex];
            var column = (DataGridViewComboBoxColumn)grid.Columns[1];
            var value = values[column.Items.IndexOf(row.Cells[1].Value)];
            if (value < 0)
            {
                return;
            }
            if (!UpdaterCreator.GetUpdater(key).Update(FDX2SeriesObject.ProductID, (int)row.Tag, value))
            {
                ShowCommunicationError();
            }
            BeginInvoke(new Action(LoadToControls));
        }

        private static void ShowCommunicationError()
        {
            MessageBox.Show(LANLAREL_Series_Multi.Properties.Resources.CommunicationError, LANLAREL_Series_Multi.Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion

        #region event
        /// <summary>
        /// A choice in a combo cell is committed at once, so it is sent without leaving the cell.
        /// </summary>
        private void grid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            var grid = (DataGridView)sender;
            if (grid.IsCurrentCellDirty)
            {
                grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void grdBoards_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != 1) { return; }
            UpdateValue("OUTPUT_IMAGE,VIDEO_SYNC_MODE", grdBoards, e.RowIndex, ModeValues);
        }

        private void grdOutputs_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != 1) { return; }
            UpdateValue("OUTPUT_IMAGE,VIDEO_SYNC_PROCESSING", grdOutputs, e.RowIndex, ProcessingValues);
        }

        /// <summary>
        /// The layout must pass the checks of automatic sync: no output on a board below that of
        /// its H1V1 output, and no board shared by two groups.
        /// </summary>
        private void btnAuto_Click(object sender, EventArgs e)
        {
            if (!VideoWallGroupValidater.ValidateNotContainsOutputChannelsOfLowChannelNumberAsH1V1Channel()
                || !VideoWallGroupValidater.ValidateNotContainsOutputChannelsInSameSlotBoardByVariousVideoWall())
            {
                MessageBox.Show("Check the input and output pattern.", LANLAREL_Series_Multi.Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Cursor = Cursors.WaitCursor;
            try
            {
                AutoVideoSyncUpdater.UpdateAllVideoSyncMode();
                AutoVideoSyncUpdater.UpdateAllVieoSyncProcessing();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            LoadToControls();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}

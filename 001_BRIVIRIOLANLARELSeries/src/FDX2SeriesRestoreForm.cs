namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Writes a backup (a pattern, group or unit backup file) back to the connected FDX2 unit,
    /// record by record; the reboot sent with the last record allows the unit 30 s to come back.
    /// </summary>
    public class FDX2SeriesRestoreForm : LANLARELSeriesRestoreForm
    {
        #region Constructors

        public FDX2SeriesRestoreForm()
        {
            Name = nameof(FDX2SeriesRestoreForm);
        }

        #endregion

        #region Public Methods

        public static void ShowDialog(FDX2SeriesObject fdx2SeriesObject)
        {
            using (var form = new FDX2SeriesRestoreForm())
            {
                form.Subscribe(fdx2SeriesObject);
                form.ShowDialog();
            }
        }

        /// <summary>
        /// The records go to the connected unit, so Restore stays disabled while none is.
        /// </summary>
        public void Subscribe(FDX2SeriesObject fdx2SeriesObject)
        {
            base.Subscribe(fdx2SeriesObject);
            btnRestore.Enabled = fdx2SeriesObject.IsConnected;
        }

        #endregion
    }
}

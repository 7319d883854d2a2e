using System.Collections.Generic;
using System.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Reads the backup memory of the connected FDX2 unit into a folder: the unit file in a folder
    /// named after the model, its management file there, and the pattern file beside it.
    /// </summary>
    public class FDX2SeriesBackupForm : LANLARELSeriesBackupForm
    {
        #region Properties

        private FDX2SeriesObject FDX2SeriesObject { get; set; }

        protected override ProductModel ProductModel => FDX2SeriesObject.ProductModel;

        #endregion

        #region Constructors

        public FDX2SeriesBackupForm()
        {
            Name = nameof(FDX2SeriesBackupForm);
        }

        #endregion

        #region Public Methods

        public static void ShowDialog(FDX2SeriesObject fdx2SeriesObject)
        {
            using (var form = new FDX2SeriesBackupForm())
            {
                form.Subscribe(fdx2SeriesObject);
                form.ShowDialog();
            }
        }

        /// <summary>
        /// All outputs belong to one unit, so the backup holds that unit once, whatever the groups
        /// link. Backup stays disabled while no unit is connected.
        /// </summary>
        public void Subscribe(FDX2SeriesObject fdx2SeriesObject)
        {
            FDX2SeriesObject = fdx2SeriesObject;
            VideoWallConfiguratorObject = fdx2SeriesObject;
            btnBackup.Enabled = fdx2SeriesObject.IsConnected;
            if (!fdx2SeriesObject.IsConnected)
            {
                return;
            }

            var unitID = fdx2SeriesObject.UnitIDs.First();
            var unitFile = new BackupFileObject(unitID, unitID.IPAddress + ".txt");
            var groupFile = new MultiDisplayGroupBackupFileObject(fdx2SeriesObject.ProductModel.ToID(), new List<BackupFileObject> { unitFile });
            PatternBackupFileObject = new VideoWallPatternBackupFileObject(fdx2SeriesObject.PatternName, new List<MultiDisplayGroupBackupFileObject> { groupFile });
        }

        #endregion
    }
}

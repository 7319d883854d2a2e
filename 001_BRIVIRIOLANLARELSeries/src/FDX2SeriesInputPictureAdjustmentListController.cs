/*
 * Binds the Input picture-adjustment menu to a DataGridView through the base list controller, and
 * supplies its delete and paste actions. Delete resets the numbered entry through
 * FDX2SeriesInputPictureAdjustmentInitializer. Paste copies the entry at CopyNumber onto the
 * target number through FDX2SeriesInputPictureAdjustmentCopy. Both actions return the helper's
 * success flag.
 */
namespace BRIVIRIO.LANLARELSeries
{
	public class FDX2SeriesInputPictureAdjustmentListController : FDX2SeriesMenuSettingsListController
	{
		//============================================================
		//	Constructor
		//============================================================
		public FDX2SeriesInputPictureAdjustmentListController(
			System.Collections.Generic.IEnumerable<MultiDisplayUnitID> unitIDs,
			VideoWallConfiguratorObject videoWallConfiguratorObject,
			PageTree pageTree,
			System.Windows.Forms.DataGridView dataGridView)
			:base(
				 unitIDs,
				 videoWallConfiguratorObject,
				 pageTree,
				 dataGridView)
		{
			// MenuKey is assigned after the base constructor has run, so code in that constructor
			// cannot see this value.
			MenuKey = "PICTURE ADJUSTMENT,Input";
		}
		//============================================================
		//	Override MultiMenuSettingsListController Methods
		//============================================================
		protected override bool RunDelete(int number)
		{
			return new FDX2SeriesInputPictureAdjustmentInitializer(
				 UpdaterCreator).Initialize(
					 GetProductID(),
					 number);
		}
		protected override bool RunPaste(int number)
		{
			return new FDX2SeriesInputPictureAdjustmentCopy(
				 UpdaterCreator,
				 QueryCreator).Copy(
					 GetMultiDisplayUnitID(),
					 CopyNumber,
					 number);
		}
	}
}
